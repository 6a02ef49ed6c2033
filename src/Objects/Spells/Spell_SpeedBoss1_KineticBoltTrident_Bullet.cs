/*
 * A kinetic bolt projectile in collision category Cat3. It is positioned, rotated and made to play
 * its fire sound at construction, and its force is applied once it is finalized. Its damage
 * overrides the default: component 0 of the source spell, scaled by the cast data's base damage
 * modifier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Forms = System.Windows.Forms;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_KineticBoltTrident_Bullet : Bullet
    {
        public Spell_SpeedBoss1_KineticBoltTrident_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.SpeedBoss1KineticBoltTridentBullet, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();

            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // Movement is applied on FinalizeSetup rather than in the constructor.
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // For example, a component value of 4 with a modifier of 1.5 gives 6 damage. This
            // needs spell_cast_data to be non-null.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
    }
}
