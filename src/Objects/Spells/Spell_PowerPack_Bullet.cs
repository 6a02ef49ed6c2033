/*
 * Defines the power pack spell's bullet: a Cat3 body placed at the standard spawn point and
 * direction, with its launch force left to the finalize step. Its duration and damage are both
 * scaled from spell components.
 */
using FarseerPhysics.SamplesFramework;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using UberLibrary;
using Microsoft.Xna.Framework.Content;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_PowerPack_Bullet : Bullet
    {
        public Spell_PowerPack_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.PowerPackBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            // The flag leaves the launch force to FinalizeSetup rather than applying it in the
            // constructor.
            apply_force_when_finalized = true;
        }
        public override float GetCurrentBulletDuration()
        {
            // Example: component 2 = 0.5 with a spell bullet duration of 4 gives 2.
            return GetComponent(spell_source, 2) * spell_source.GetCurrentBulletDuration();
        }
        public override float GetCurrentBulletDamage()
        {
            // Example: component 0 = 10 with a base damage modifier of 1.2 gives 12.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
    }
}
