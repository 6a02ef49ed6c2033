/*
 * Defines a bullet launched from an explicit origin rather than from the owner's position. It
 * heads along a given direction, with the push applied at FinalizeSetup, and deals component 0
 * times the cast's damage modifier.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_Starstream_Bullet : Bullet
    {
        public Spell_Starstream_Bullet(Spell spell_source, Vector2 origin,
            float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(110, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            // The position is set directly instead of through SetBodyPosition, so callers choose
            // where each bullet starts.
            body.Position = origin;
            base.SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
        /// <summary>
        /// For example, 8 times 1.25 gives 10 damage.
        /// </summary>
        public override float GetCurrentBulletDamage() { return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier; }
    }
}
