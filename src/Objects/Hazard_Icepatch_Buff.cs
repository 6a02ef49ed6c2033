/*
 * Defines the buff applied by the ice patch hazard. It sets only its master data and a buff placer
 * source type, and it assigns no source reference.
 */
using Runers.Objects.Buffs;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Hazard_Icepatch_Buff : Buff
    {
        public Hazard_Icepatch_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.HazardIcepatchBuff];
            source_type = UpdatableType.Buffplacer;
        }
    }
}
