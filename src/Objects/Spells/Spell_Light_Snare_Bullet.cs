/*
 * Straight projectile in collision category 3 that starts at the standard position and direction,
 * plays the spell's fire sound and carries a light snare buff to apply to whatever it hits.
 */
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework;
using Krypton.Lights;
using Krypton;

using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Light_Snare_Bullet : Bullet
    {
        public Spell_Light_Snare_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(39, unique_id_override, source, cast_data)
        {

            CreateStandardBody(Category.Cat3);
            SetBodyPosition(); SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            applies_on_hit.Add(new Buffs.Spell_Light_Snare_Bullet_Buff(this));
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage is component 0 times the cast's damage modifier, e.g. 10 and 1.2 give 12.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
    }
}
