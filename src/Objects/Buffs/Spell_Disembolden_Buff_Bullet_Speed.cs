/*
 * Bullet-speed buff for the Disembolden spell: binds its master buff entry and records the casting
 * spell as its source.
 */
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Disembolden_Buff_Bullet_Speed : Buff
    {
        public Spell_Disembolden_Buff_Bullet_Speed(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.DisemboldenBulletSpeedBuff];

            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
