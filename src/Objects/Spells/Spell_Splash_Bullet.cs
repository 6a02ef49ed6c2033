/*
 * Splash's bullet builds a standard Cat3 body, positions and aims it, and sets force to be applied
 * once finalized. Its damage is component 0 times the cast's damage modifier. Its duration is
 * component 1 times the source spell's bullet duration.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.ScreenSystem;

using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Splash_Bullet : Bullet
    {
        public Spell_Splash_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.SplashBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDuration()
        {
            // Example: a component 1 of 2 with a spell bullet duration of 3 gives 6.
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }
    }
}
