/*
 * Buff built from master buff entry 287, always tagged with a Player source type.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Trait_Armor_Piercing_Buff : Buff
    {
        public Trait_Armor_Piercing_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[287];
            // The source type stays Player whatever Updatable is passed in.
            this.source_type = UpdatableType.Player;
            this.source = source;
        }
    }
}
