/*
 * Defines a spray bullet that starts at the owner's body position and heads in a direction spread
 * randomly around the aim. Component 0 is the spread in degrees, component 1 scales the spell's
 * bullet duration, and component 2 scales the cast size.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ParticleSpray_Bullet : Bullet
    {
        public Spell_ParticleSpray_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(103, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBodyExt(Category.Cat3, spell_source.owner.body.Position);
            direction_radians = ApplyRandomRotation(direction_radians);

            // The direction vector is set straight from the spread angle instead of through
            // SetDirectionRotationStandard.
            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }
        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.bullet_size;
        }

        /// <summary>
        /// Turns the half-spread s from degrees to radians and returns the angle plus
        /// RandomFloat(2s) minus s. A draw of s leaves the aim unchanged, a draw of 0 turns it by
        /// -s, and a draw of 2s turns it by +s.
        /// </summary>
        public float ApplyRandomRotation(float original_float_rads)
        {
            float original = GetComponent(spell_source, 0);
            original = MathHelper.ToRadians(original);
            return (original_float_rads + Globals.RandomFloat(original * 2) - original);
        }
    }
}
