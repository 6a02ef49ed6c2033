/*
 * Defines the geocurse buff. Each recalculation sets its duration from component 0, picks a status
 * effect at random, and rewrites the icon list of the shared buff entry to match.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Geocurse_Buff : Buff
    {
        public Spell_Geocurse_Buff(Spell source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.GeocurseBuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
            float chance = GetComponent(2);

            // A random roll up to 100 plus the chance component picks the effect: above 80 stuns,
            // above 50 sleeps, above 15 phases, and anything lower leaves status_effects unchanged
            // with no icon. With a chance of 10, a roll of 75 becomes 85 and stuns.
            float roll = Utilities.Globals.RandomFloat(100);
            roll += chance;

            buff_data.icons.Clear();
            buff_data.icon_descriptions.Clear();

            if (roll > 80)
            {
                status_effects = BuffStatus.Stun;
                // Icons are added to the shared table entry, which is cleared before each
                // recalculation so only the current icon and description remain.
                buff_data.icons.Add(Utilities.DataLoader.buff_icon_stunned);
                buff_data.icon_descriptions.Add("Stunned");
            }
            else if (roll > 50)
            {
                status_effects = BuffStatus.Sleep;
                buff_data.icons.Add(Utilities.DataLoader.buff_icon_sleep);
                buff_data.icon_descriptions.Add("Sleeped");
            }
            else if (roll > 15)
            {
                status_effects = BuffStatus.Phase;
                buff_data.icons.Add(Utilities.DataLoader.buff_icon_phased);
                buff_data.icon_descriptions.Add("Phased");
            }
        }
    }
}
