/*
 * Defines a buff that comes from a spell and takes its data from a fixed entry of the master buff
 * list. On full recalculation it reads its duration from component 0 and its damage input from
 * component 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.Utilities;

using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
	class Spell_Lullaby_Buff : Buff
	{
		// constructors
		public Spell_Lullaby_Buff(Updatable source)
		{
			this.buff_data = MasterSpellObject.master_buff_list[168];
			this.source_type = UpdatableType.Spell;
			this.source = source;
		}

		// overriden
		public override void TotalRecalculateCustom()
		{
			this.buff_duration = GetComponent(0); // total effect time
			this.damage_input = GetComponent(1);
		}
	}
}
