/*
 * Defines a debuff built from the meditate charge entry of the master buff list and credited to a
 * spell. It overrides no recalculation, so its stats come from the base class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Meditate_Charge_Debuff : Buff
    {
        public Spell_Meditate_Charge_Debuff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.MeditateChargeDebuff];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
