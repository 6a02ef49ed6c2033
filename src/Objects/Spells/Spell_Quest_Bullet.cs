/*
 * Quest bullet: bullet type 209 built by the base Bullet constructor. The only change is that
 * damage comes from component 1 of the spell.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
	class Spell_Quest_Bullet : Bullet
	{
		public Spell_Quest_Bullet(Spell spell_source, int unique_id_override, SpellCastData cast_data) :
			base(209, unique_id_override, spell_source, cast_data) { }

        public override float GetCurrentBulletDamage()
        {
            // Component 1 times the cast's base damage modifier; 8 times 1.25 gives 10.
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }
	}
}
