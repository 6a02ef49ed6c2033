/*
 * A buff built from master buff slot 346, marked as enemy-sourced and tied to the Updatable that
 * applied it.
 */
using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Enemy_Light_Hunter_Buff : Buff
    {
        public Enemy_Light_Hunter_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[346];
            source_type = UpdatableType.Enemy;
            this.source = source;
        }
    }
}
