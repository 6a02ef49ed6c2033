/*
 * A buff that a buff placer applies, with its settings loaded from the shared master buff list.
 */
using Runers.Objects;

namespace Runers.Objects.Buffs
{
    class Spell_Ice_Bomb_Explosion_Buff : Buff
    {
        public Spell_Ice_Bomb_Explosion_Buff(Updatable source)
		{
			buff_data = MasterSpellObject.master_buff_list [317];
            source_type = Utilities.UpdatableType.Buffplacer;
			this.source = source;
		}


    }
}
