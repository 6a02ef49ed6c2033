/*
 * Player-sourced buff that only binds itself to entry 313 of the master buff list and adds no
 * logic of its own.
 */
using Runers.Objects.Spells;
using Runers.Utilities;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Buffs
{
    class Trait_Trapper_Buff : Buff
    {
        public Trait_Trapper_Buff(Updatable source)
        {            
            buff_data = MasterSpellObject.master_buff_list[313];
            source_type = UpdatableType.Player;
            this.source = source;
        }
    }
}
