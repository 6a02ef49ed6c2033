/*
 * A bullet shaped as a beam that stays attached to its caster. The constructor builds a rectangle
 * body at the owner's position and rotation, reaching forward by the bullet length. Each Update
 * adds a flickering lightning beam over that span and snaps the body back onto the owner before
 * the base update runs. Collisions hit eligible victims but never push back physically, and damage
 * is spell component 0 scaled by the cast's damage modifier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_EyeLaser_Bullet : Bullet
    {
        /// <summary>
        /// Turn rate taken from the spell's component 2.
        /// </summary>
        float rot_speed;

        public Spell_ChaoticOne_EyeLaser_Bullet(Spell source,
                                            float direction_radians,
                                            int unique_id_override,
                                            SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ChaoticOneEyeLaserBullet, unique_id_override, source, cast_data)
        {
            // Polygonal Body
            body = BodyFactory.CreateBody(screen_source.World);
            // The rectangle is current_bullet_size long and .4 thick, with its centre shifted
            // forward by half the length so it starts at the body origin; a length of 10 gives an
            // offset of (5, 0), covering 0 to 10 along the facing.
            FixtureFactory.AttachRectangle(current_bullet_size, .4f, 1f, new Vector2(current_bullet_size / 2.0f, 0f), body);
            body.IsStatic = false;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;
            // Position and rotation are copied from the owner, so the direction_radians argument
            // plays no part in aiming.
            body.Position = spell_source.owner.body.Position;
            body.Rotation = spell_source.owner.body.Rotation;
            this.immune_to_forces = true;
            // For example, a component value of 90 gives 90 / 900 = 0.1.
            this.rot_speed = GetComponent(spell_source, 2) / 900f;
        }

        public override float GetCurrentBulletDamage()
        {
 	        return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
                ((Updatable)b.Body.UserData).OnHit(this);
            // Returning false makes Farseer skip the contact response, so the beam passes through
            // what it hits instead of being stopped.
            return false;
        }

        public override void Update(RunersTime time)
        {
            if (spell_source.owner != null && body != null && spell_source.owner.body != null)
            {
                // Update beam position
                LightningDrawer b = new LightningDrawer(screen_source, true, false);
                // A new drawer is built and added to the screen on every update, drawn from the
                // owner to the beam's tip along its current rotation, with each colour channel
                // picked between .8 and 1 for a pale flicker.
                b.AddBeamCentered(spell_source.owner.body.Position, spell_source.owner.body.Position + uber_Misc.GetDirectionVectorFromRadians(body.Rotation) * current_bullet_size, 10, 0f, 6, new Color(Globals.RandomFloatBetween(.8f, 1f), Globals.RandomFloatBetween(.8f, 1f), Globals.RandomFloatBetween(.8f, 1f)), 180, 50);
                screen_source.objects.Add(b);
                if(spell_source.owner.body != null)
                {
                    body.Position = spell_source.owner.body.Position;
                    body.Rotation = spell_source.owner.body.Rotation;
                }
            }

            // Runs after the reposition, so the base logic sees the body already on the owner.
            base.Update(time);
        }
    }
}
