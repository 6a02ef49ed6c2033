/*
 * Defines a projectile that carries an agony buff to apply on hit. The constructor creates a Cat3
 * body first, then positions and orients it and plays the fire sound at body.Position, so body
 * creation must stay ahead of those steps. Force is applied only once setup is finalized.
 */
using Runers.ScreenSystem;
using FarseerPhysics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_Agony_Bullet : Bullet
    {
        public Spell_Shadow_Wraith_Agony_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Enums.MasterBulletList.ShadowWraithAgonyBullet, unique_id_override, source, cast_data)
        {
            #region Bullet Buffs

            applies_on_hit.Add(new Spell_Shadow_Wraith_Agony_Buff(this));
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            #endregion

            #region Sound

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                spell_source.s_fire_cooldown);

            #endregion

            apply_force_when_finalized = true;
        }
    }
}
