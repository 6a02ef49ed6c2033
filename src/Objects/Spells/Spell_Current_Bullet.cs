/*
 * Defines a bullet that applies a Spell_Current_Buff to whatever it hits. It collides in Cat11,
 * whereas the other bullets here collide in Cat3. It launches along its direction once finalized.
 * Its damage comes from component 1 rather than component 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_Current_Bullet : Bullet
    {
        public Spell_Current_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(70, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_Current_Buff(this));
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // For example, a component 1 of 20 with a damage modifier of 1.5 gives 30 damage.
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }
    }
}
