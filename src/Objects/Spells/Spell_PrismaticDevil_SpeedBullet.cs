/*
 * Defines the speed variant of the prismatic devil bullet. It starts on the owner with a random
 * angle and a random spin direction. After each base update it passes the angle, radius 2 and spin
 * to HandleDevilPosition, which updates the angle in place.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_PrismaticDevil_SpeedBullet : Bullet
    {
        private float current_angle;
        private float current_radius = 2f;
        private bool clockwise = true;

        public Spell_PrismaticDevil_SpeedBullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.PrismaticDevilBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Position = source.owner.body.Position;

            current_angle = Globals.RandomFloat(MathHelper.TwoPi);
            clockwise = Globals.RandomInt(2) == 0 ? true : false;
        }

        public override float GetCurrentBulletSpeed()
        {
            // Speed ignores spell components and depends only on the cast: a bullet_speed of 1.2
            // gives 240.
            return (200 * spell_cast_data.bullet_speed);
        }

        public override void Die(bool expired)
        {
            if (!remove_me)
            {
                // The particle fields belong to the spell, so this variant sets its own explosion
                // and trail handles just before the base code uses them.
                spell_source.particle_explosion = (spell_source as Spell_PrismaticDevil).particle_speed_explode;
                base.Die(expired);
            }
        }

        public override void Update(RunersTime time)
        {
            spell_source.particle_trail = (spell_source as Spell_PrismaticDevil).particle_speed_trail;

            base.Update(time);
            HandleDevilPosition(ref current_angle, current_radius, clockwise);
        }
    }
}
