/*
 * Is the air projectile of the PrismaticDevil spell. It starts on the caster and each update hands
 * its orbit angle, a radius of 2 and a random turn direction to HandleDevilPosition. It knocks
 * back victims it hits and dies on any victim or wall contact. The spell's trail and explosion
 * particle slots are shared with its other bullets. This bullet writes its own air particles into
 * those slots just before the base update and base death read them.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Content;

namespace Runers.Objects.Spells
{
    class Spell_PrismaticDevil_AirBullet : Bullet
    {
        /// <summary>
        /// Orbit angle in radians, updated by reference in HandleDevilPosition.
        /// </summary>
        float current_angle;
        float current_radius = 2f;
        bool clockwise = true;

        public Spell_PrismaticDevil_AirBullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(108, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            this.body.Position = source.owner.body.Position;
            current_angle = Globals.RandomFloat(MathHelper.TwoPi);
            // Picks the orbit direction at random for each bullet.
            this.clockwise = Globals.RandomInt(2) == 0;
        }

        public override float GetCurrentBulletDensity()
        {
            // Four times the cast's bullet density; the knockback uses the resulting
            // current_density.
            return 4 * spell_cast_data.bullet_density;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Checks for a victim first, so a contact that counts as a victim is never also
            // handled as a wall.
            if (StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                if (((Updatable)b.Body.UserData).body != null && spell_source.owner.body != null)
                {
                    ((Updatable)b.Body.UserData).ApplyForce(UberLibrary.uber_Misc.GetVectorToVector(spell_source.owner.body.Position, ((Updatable)b.Body.UserData).body.Position), current_density * 350);
                }
                Die(false);
                return true;
            }
            else if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }
            return false;
        }

        public override void Die(bool expired)
        {
            if (!remove_me)
            {
                // The spell's explosion slot is switched to the air explosion before base.Die
                // reads it, and only if the bullet is not already removed.
                spell_source.particle_explosion = (spell_source as Spell_PrismaticDevil).particle_air_explode;
                base.Die(expired);
            }
        }

        public override void Update(Runers.Utilities.RunersTime time)
        {
            // The spell's trail slot is switched to the air trail before base.Update, which draws
            // the trail.
            spell_source.particle_trail = (spell_source as Spell_PrismaticDevil).particle_air_trail;
            base.Update(time);

            HandleDevilPosition(ref current_angle, current_radius, clockwise);
        }
    }
}
