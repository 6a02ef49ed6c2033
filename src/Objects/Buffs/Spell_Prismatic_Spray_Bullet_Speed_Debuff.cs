/*
 * Defines a spell debuff that only binds a fixed master buff entry and its source spell, and does
 * not override TotalRecalculateCustom.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.Utilities;

using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
	class Spell_Prismatic_Spray_Bullet_Speed_Debuff : Buff
	{
		// constructors
		public Spell_Prismatic_Spray_Bullet_Speed_Debuff(Spell source)
		{
			this.buff_data = MasterSpellObject.master_buff_list[117];
			this.source_type = UpdatableType.Spell;
			this.source = source;
		}
	}
}
