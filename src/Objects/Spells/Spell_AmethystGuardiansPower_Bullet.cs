/*
 * A bullet whose damage and size come from its spell's components, scaled by the cast data
 * captured when it was fired.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.Objects.Spells;

namespace Runers.Objects.Spells
{
    class Spell_AmethystGuardiansPower_Bullet : Bullet
    {
        public Spell_AmethystGuardiansPower_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(164, unique_id_override, spell_source, cast_data)
        {
            // The body is created on Category.Cat3 and then positioned and rotated before the fire
            // sound plays at its position.
            this.CreateStandardBody(Category.Cat3);
            this.SetBodyPosition();
            this.SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // The launch force is held back until FinalizeSetup runs, instead of being applied
            // inside the constructor.
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage is component 0 times base_damage_modifier. For example, a component of 12 and
            // a modifier of 1.5 give 18.
            return
                GetComponent(spell_source, 0) *
                spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletSize()
        {
            // Size is component 1 times the bullet_size from the cast data.
            return 
                GetComponent(spell_source, 1) * 
                spell_cast_data.bullet_size;
        }
    }
}
