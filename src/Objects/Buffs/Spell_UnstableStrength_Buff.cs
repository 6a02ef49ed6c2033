/*
 * Defines a caster buff whose damage output is rerolled by StepCB to a random value in a range
 * that TotalRecalculateCustom rebuilds from components 0 and 2. Until a total recalculation runs,
 * both ends of the range are zero, so any roll made before then returns zero.
 */
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Krypton;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_UnstableStrength_Buff : Buff
    {
        public Spell_UnstableStrength_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.UnstableStrengthBuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
        /// <summary>
        /// Copy moves the shared buff state, but the two range fields belong only to this class, so
        /// they are copied by hand and a clone can roll damage without a fresh recalculation.
        /// </summary>
        public override Buff Clone()
        {
            Spell_UnstableStrength_Buff clone = new Spell_UnstableStrength_Buff(source);
            Copy(clone);
            clone.low_value = this.low_value;
            clone.high_value = this.high_value;
            return clone;
        }
        float low_value, high_value;
        /// <summary>
        /// Example: component 0 = 5 and component 2 = 3 give a roll range of 5 to 8, and a duration
        /// equal to component 1.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
            low_value = GetComponent(0);
            high_value = low_value + GetComponent(2);
        }
        /// <summary>
        /// Casts b with as and never checks the result for null, so only buffs of this type may be
        /// passed. The descriptions are refreshed after the roll so the text shown matches the new
        /// damage.
        /// </summary>
        public static void StepCB(Buff b)
        {
            Spell_UnstableStrength_Buff csb = b as Spell_UnstableStrength_Buff;
            csb.damage_output = Globals.RandomFloatBetween(csb.low_value, csb.high_value);
            csb.buff_data.update_descriptions(csb);
        }
    }
}
