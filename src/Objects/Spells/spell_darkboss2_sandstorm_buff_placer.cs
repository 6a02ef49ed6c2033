/*
 * A buff placer that gives a new sandstorm buff, with the placer itself as source, to whatever it
 * contacts. It takes its position and heading from the caller, uses the spell's puddle particle as
 * its hazard effect, and sizes itself from the spell.
 */
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_DarkBoss2_Sandstorm_Buff_Placer : BuffPlacer
    {
        float damage_output_multiplier;
        public Spell_DarkBoss2_Sandstorm_Buff_Placer(Spell spell_source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base(75, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_DarkBoss2_Sandstorm_Buff(this));
            SetDirectionRotationStandard(direction_radians);
            this.body.Position = origin;
            screen_source.PlaySEMSoundEffect(body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);

            hazard_particle = spell_source.particle_placer_puddle;
            apply_force_when_finalized = true;
            damage_output_multiplier = cast_data.base_damage_modifier;
        }

        /// <summary>
        /// The size is component 0 of the spell scaled by the cast's bullet size; for example, 2
        /// times 1.5 gives 3.
        /// </summary>
        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }
    }
}
