/*
 * Defines a bullet that is fired from the standard body position along the given direction, and
 * whose damage is multiplied by component 0 of its spell.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Pyromaniac_Bullet : Bullet
    {
        public Spell_Pyromaniac_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(146, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            // The damage value set by the base constructor is multiplied once, at construction.
            // For example, a base of 20 and a component of 1.5 give 30.
            damage *= GetComponent(spell_source, 0);
        }
    }
}
