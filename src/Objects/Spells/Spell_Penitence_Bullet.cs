/*
 * Penitence projectile. The constructor builds a Cat3 body, places and aims it, plays the fire
 * sound, leaves the launch force for FinalizeSetup and attaches a Penitence buff to apply on hit.
 * Its lifetime scales the spell's bullet duration by component 0.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using Krypton.Lights;
using Runers.Objects;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Penitence_Bullet : Bullet
    {
        public Spell_Penitence_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.PenitenceBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            // The buff takes this bullet as its source.
            applies_on_hit.Add(new Spell_Penitence_Buff(this));
        }

        public override float GetCurrentBulletDuration()
        {
            // For example, component 0 of 2 and a spell duration of 1.5 give 3.
            return GetComponent(spell_source, 0) * spell_source.GetCurrentBulletDuration();
        }
    }
}
