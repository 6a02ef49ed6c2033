/*
 * Defines a debuff cast by a spell: the constructor binds a fixed master buff entry and the source
 * spell, and full recalculation takes the duration from component 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.Utilities;

using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
	class Spell_Mindlessness_Debuff : Buff
	{
		// constructors
		public Spell_Mindlessness_Debuff(Spell source)
		{
			this.buff_data = MasterSpellObject.master_buff_list[49];
			this.source_type = UpdatableType.Spell;
			this.source = source;
		}

		// overriden
		public override void TotalRecalculateCustom()
		{
			this.buff_duration = GetComponent(1); // total effect time
		}
	}
}
