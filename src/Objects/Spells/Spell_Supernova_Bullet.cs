/*
 * Bullet 88, whose constructor only passes its id, spell and cast data to Bullet. Its one override
 * takes damage from component 2 of the spell, scaled by the cast's base damage modifier.
 */
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;

namespace Runers.Objects.Spells
{
    class Spell_Supernova_Bullet : Bullet
    {
        public Spell_Supernova_Bullet(Spell source, int unique_id_override, SpellCastData cast_data) : base(88, unique_id_override, source, cast_data)
        {

        }
        public override float GetCurrentBulletDamage()
        {
            // For example, component 2 = 30 with a modifier of 1.5 gives 45.
            return GetComponent(spell_source, 2) * spell_cast_data.base_damage_modifier;
        }
    }
}
