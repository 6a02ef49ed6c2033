/*
 * A bullet that sweeps a spinning beam around its caster. Each update it adds a lightning beam
 * from the owner to the bullet's tip along its current rotation, turns by a fixed step and snaps
 * back onto the owner. Its rectangle body ignores forces. Any valid victim it touches is hit, and
 * the contact is always cancelled.
 */
using System;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_Mini_SolarCharge_Bullet: Bullet
    {
        float rot_speed;

        public Spell_Guardian_Mini_SolarCharge_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(261, unique_id_override, source, cast_data)
        {
            #region updated old structure
            body = FarseerPhysics.Factories.BodyFactory.CreateBody(screen_source.World);
            // The fixture's centre is offset by half the bullet size along local x, so the
            // rectangle runs from the body origin out to one full bullet length.
            FarseerPhysics.Factories.FixtureFactory.AttachRectangle(current_bullet_size, .5f, 1f, new Vector2(current_bullet_size / 2, 0), body);
            body.IsStatic = false;
            body.OnCollision += new FarseerPhysics.Dynamics.OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;
            body.UserData = this;
            #endregion

            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            body.Rotation = direction_radians - (float)Math.PI / 2;
            SetBodyPosition();

            immune_to_forces = true;
            // 1/9 radian (about 0.111) per update, not scaled by elapsed time, so a full turn
            // takes about 57 updates (2π × 9 ≈ 56.5).
            rot_speed = 1f / 9;
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                (b.Body.UserData as Updatable).OnHit(this);
            }
            // Returning false cancels the physical contact in Farseer, so nothing the beam touches
            // can stop or deflect it.
            return false;
        }

        public override void Update(RunersTime time)
        {
            if(spell_source.owner != null && spell_source.owner.body != null && body != null)
            {
                // A new LightningDrawer goes into the screen objects on every update, drawing one
                // beam from the owner to current_bullet_size along the body's present rotation.
                LightningDrawer light = new LightningDrawer(screen_source,true,false);
                light.AddBeamCentered(spell_source.owner.body.Position, spell_source.owner.body.Position + (uber_Misc.GetDirectionVectorFromRadians(body.Rotation) * current_bullet_size), 10f, 0, 9, Color.White, 180, 20);
                screen_source.objects.Add(light);

                body.Rotation += rot_speed;

                if (spell_source.owner.body != null)
                {
                    body.Position = spell_source.owner.body.Position;
                }
            }

            base.Update(time);
        }

    }
}
