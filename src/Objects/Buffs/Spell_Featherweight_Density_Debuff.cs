/*
 * Defines the featherweight density debuff from a spell. It only binds the shared master-list
 * entry and the spell source, and has no recalculation of its own.
 */
using Runers.Utilities;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;

using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Featherweight_Density_Debuff : Buff
    {

        public Spell_Featherweight_Density_Debuff(Spell source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.FeatherweightDebuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
