/*
 * Sweeping goo beam anchored on its spell's owner. The body is a thin rectangle as long as the
 * bullet size and starts π/4 below the owner's rotation. On each update it is re-pinned to the
 * owner and turned by a fixed step, while a green lightning beam is drawn along it. Contacts
 * damage victims without ever stopping the beam.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Utilities;
using Krypton.Lights;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Spell_GooLaser_Bullet : Bullet
    {
        float rot_speed;
        public Spell_GooLaser_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(403, unique_id_override, source, cast_data)
        {
            body = FarseerPhysics.Factories.BodyFactory.CreateBody(screen_source.World);
            // Offsetting the rectangle by half its length puts one end on the body origin, so the
            // beam reaches current_bullet_size outward from the owner.
            FixtureFactory.AttachRectangle(current_bullet_size, 0.4f, 1f, new Vector2(current_bullet_size/2, 0), body);
            body.IsStatic = false;
            body.OnCollision += new OnCollisionEventHandler(this.CollisionEvent);
            body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;
            body.UserData = this;
            body.Position = spell_source.owner.body.Position;
            body.Rotation = spell_source.owner.body.Rotation - (float)( Math.PI/4);            
            immune_to_forces = true;
        }
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
            }
            // Returning false means no physical response, so the beam passes through whatever it
            // damages.
            return false;
        }
        public override void Update(RunersTime time)
        {      
            base.Update(time);
            if (!remove_me)
            {
                if (spell_source.owner != null && spell_source.owner.body != null && body != null)
                {
                    LightningDrawer ld = new LightningDrawer(screen_source, true, true);
                    // A new drawer is created on each update, with a random green-dominant color,
                    // and traces the beam from the owner to the rotated tip.
                    ld.AddBeamCentered(spell_source.owner.body.Position, spell_source.owner.body.Position + (uber_Misc.GetDirectionVectorFromRadians(body.Rotation) * current_bullet_size), 10, 0, 6, new Color(Globals.RandomFloatBetween(0.2f, 0.5f), Globals.RandomFloatBetween(0.8f, 1f), Globals.RandomFloatBetween(0.2f, 0.5f)), 180, 50);
                    screen_source.objects.Add(ld);

                    if (spell_source.owner.body != null)
                    {
                        body.Position = spell_source.owner.body.Position;
                        // At 0.01308997 rad per update, the beam turns π/4 over 60 updates.
                        body.Rotation += 0.01308997f;
                    }
                }
                else
                    Die(true);
            }
        }
    }
}
