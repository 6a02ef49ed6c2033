/*
 * An air-wave projectile: it builds a Cat3 body, places and orients it, plays the spell's fire
 * sound and leaves the push to finalization.
 */
using FarseerPhysics.Dynamics;
using ProjectMercury.Emitters;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_AirWave_Bullet : Bullet
    {
        public Spell_AirWave_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(17, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDensity()
        {
            // Density is the spell's component 0 scaled by the cast data's bullet_density, e.g. 2
            // times 1.5 gives 3.
            return (GetComponent(spell_source, 0) * (spell_cast_data.bullet_density));
        }
    }
}
