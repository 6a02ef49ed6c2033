/*
 * Buff that takes its data from a fixed entry of the master buff list and records its source as a
 * bullet.
 */
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_ChaoticOne_ChaoticRain_Buff : Buff
    {
        public Spell_ChaoticOne_ChaoticRain_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[285];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
