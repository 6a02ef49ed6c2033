/*
 * Defines an enemy-sourced buff whose behavior comes entirely from its master buff list entry,
 * with no custom logic.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs
{
    class Enemy_Flame_Hunter_Bite_Buff : Buff
    {
        public Enemy_Flame_Hunter_Bite_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[299];
            source_type = UpdatableType.Enemy;
            this.source = source;
        }
    }
}
