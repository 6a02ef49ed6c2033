/*
 * Defines a stun buff from a spell: the constructor binds a fixed master buff entry and the source
 * spell, and full recalculation sets the duration from component 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.Utilities;

using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
	class Spell_Quake_StunBuff : Buff
	{
		// constructors
		public Spell_Quake_StunBuff(Spell source)
		{
			this.buff_data = MasterSpellObject.master_buff_list[113];
			this.source_type = UpdatableType.Spell;
			this.source = source;
		}

		// overriden
		public override void TotalRecalculateCustom()
		{
			this.buff_duration = GetComponent(0); // total effect time
		}
	}
}
