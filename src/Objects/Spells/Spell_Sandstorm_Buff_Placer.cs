/*
 * Sandstorm area placer. It is aimed and launched like a bullet, shows the spell's puddle particle
 * and applies a Sandstorm buff on contact. Its size is the cast's bullet size scaled by component
 * 0. Destructibles it touches take a one-off, boosted hit from a copy of that buff, which is then
 * replaced so later contacts get the normal buff.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Krypton.Lights;

using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Sandstorm_Buff_Placer : BuffPlacer
    {
        /// <summary>
        /// Cast damage modifier captured once in the constructor and used only when a destructible
        /// is hit.
        /// </summary>
        float damage_output_multiplier = 0f;

        public Spell_Sandstorm_Buff_Placer(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBuffPlacerList.SandstormBuffPlacer, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            this.destructible_contact_function = DestructibleHit;

            applies_on_contact.Add(new Spell_Sandstorm_Buff(this));

            SetDirectionRotationStandard(direction_radians);
            SetBodyPosition();

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            hazard_particle = spell_source.particle_placer_puddle;

            apply_force_when_finalized = true;

            damage_output_multiplier = spell_cast_data.base_damage_modifier;
        }


        public override float GetCurrentBulletSize()
        {
            // For example, component 0 of 1.5 and a bullet size of 2 give 3.
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }  

        public void DestructibleHit(Updatable u)
        {
            applies_on_contact[0].TotalRecalculate();
            // For example, dot_damage 4 and a modifier of 1.5 become 4 * 5 * 1.5 = 30.
            applies_on_contact[0].dot_damage *= 5 * damage_output_multiplier;
            u.OnHit(this);
            // The scaled buff is thrown away and a fresh one added, so the boosted dot_damage
            // never reaches later contacts.
            applies_on_contact.Clear();
            applies_on_contact.Add(new Spell_Sandstorm_Buff(this));
        }
    }
}
