/*
 * A small fairy ball bullet fired from a given origin in a given direction. Its duration, speed
 * and damage are spell components scaled by the spell's duration and the cast's speed and damage
 * modifier. Update makes the base trail code emit the spell's second trail particle for this
 * bullet.
 */
using Runers.Objects.Buffs;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_FairyBall_SmallBullet : Bullet
    {
        #region Constructors
        public Spell_FairyBall_SmallBullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(202, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            this.body.Position = origin;
            this.SetDirectionRotationStandard(direction_radians);
            // The force is applied in FinalizeSetup, once speed can be read from the overrides
            // below.
            this.apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDuration()
        {
            return GetComponent(this.spell_source, 2) * this.spell_source.GetCurrentBulletDuration();
        }
        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(this.spell_source, 1) * this.spell_cast_data.bullet_speed;
        }
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(this.spell_source, 3) * this.spell_cast_data.base_damage_modifier;
        }

        public override void Update(Runers.Utilities.RunersTime time)
        {
            // particle_trail is a field on the shared spell. It is swapped to particle_trail2 only
            // for the duration of base.Update and then restored, so the spell's other bullets keep
            // the first trail.
            int particle = this.spell_source.particle_trail;
            this.spell_source.particle_trail = this.spell_source.particle_trail2;
            base.Update(time);
            this.spell_source.particle_trail = particle;
        }
        #endregion
    }
}
