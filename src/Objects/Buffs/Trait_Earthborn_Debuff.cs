/*
 * Defines a player-sourced debuff with no logic of its own: it binds master buff entry 315 and
 * records the source that applied it.
 */
#region Using Statements

using Krypton.Lights;

using UberLibrary;

using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
#endregion

namespace Runers.Objects.Buffs
{
    class Trait_Earthborn_Debuff : Buff
    {
        public Trait_Earthborn_Debuff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[315];
            source_type = UpdatableType.Player;
            this.source = source;
        }
    }
}
