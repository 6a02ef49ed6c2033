/*
 * Gives the rabid rat bite buff to an enemy by taking its data from entry 286 of the master buff
 * list and recording that enemy as its source.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Enemy_Rabid_Rat_Bite_Buff : Buff
    {
        public Enemy_Rabid_Rat_Bite_Buff(Enemy source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[286];
            this.source_type = UpdatableType.Enemy;
            this.source = source;
        }
    }
}
