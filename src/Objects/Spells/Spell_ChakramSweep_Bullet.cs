/*
 * Straight-flying chakram that spawns at the standard position, faces the given angle and is
 * pushed by force when finalized. Its damage is component 0 of the casting spell multiplied by the
 * cast's base damage modifier.
 */
using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Contacts;

using ProjectMercury;

using UberLibrary;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_ChakramSweep_Bullet : Bullet
    {
        public Spell_ChakramSweep_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ChakramSweepBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            this.SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // Example: component 20 with a modifier of 1.5 gives 30 damage.
            return (GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier);
        }
    }
}
