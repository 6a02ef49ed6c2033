/*
 * A buff whose data is the ShadowWraithAgonyBuff entry of the master buff list, recorded as coming
 * from a bullet source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Shadow_Wraith_Agony_Buff : Buff
    {
        public Spell_Shadow_Wraith_Agony_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ShadowWraithAgonyBuff];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
