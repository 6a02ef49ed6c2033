/*
 * Defines a debuff built from master buff entry 325 that records the given object as its source,
 * with the source type set to player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Trait_Beast_Tamer_Debuff : Buff
    {
        public Trait_Beast_Tamer_Debuff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[325];
            this.source_type = Runers.Utilities.UpdatableType.Player;
            this.source = source;
        }
    }
}
