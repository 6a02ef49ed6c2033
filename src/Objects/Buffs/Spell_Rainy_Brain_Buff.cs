/*
 * Defines the rainy brain buff from a spell. It only binds the shared master-list entry and the
 * spell source, and has no recalculation of its own.
 */
using Microsoft.Xna.Framework;

using Runers.Utilities;
using Runers.Objects.Spells;

using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Rainy_Brain_Buff : Buff
    {

        public Spell_Rainy_Brain_Buff(Spell source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RainyBrainBuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
