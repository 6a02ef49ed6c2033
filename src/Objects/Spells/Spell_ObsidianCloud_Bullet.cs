/*
 * Defines a bullet that adds only a damage rule to its base: component 0 of the spell times the
 * cast's base damage modifier.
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
    class Spell_ObsidianCloud_Bullet : Bullet
    {
        public Spell_ObsidianCloud_Bullet(Spell spell_source, int unique_id_override, SpellCastData cast_data)
            : base(160, unique_id_override, spell_source, cast_data)
        {

        }

        /// <summary>
        /// For example, component 10 with a modifier of 1.5 gives 15 damage.
        /// </summary>
        public override float GetCurrentBulletDamage() { return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier; }
    }
}
