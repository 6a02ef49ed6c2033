/*
 * Bite buff that an Enemy applies: it loads its definition from entry 305 of the master buff list
 * and records the enemy as its source.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Enemy_EarthBoss2_Bite_Buff : Buff
    {
        public Enemy_EarthBoss2_Bite_Buff(Enemy source)
        {
            buff_data = MasterSpellObject.master_buff_list[305];
            source_type = UpdatableType.Enemy;
            this.source = source;
        }
    }
}
