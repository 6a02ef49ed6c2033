/*
 * Debuff whose source is a spell rather than a bullet, taking its data from entry 118 of the
 * master buff list.
 */
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Prismatic_Spray_Bullet_Dark_Debuff : Buff
    {
        public Spell_Prismatic_Spray_Bullet_Dark_Debuff(Spell source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[118];
            source_type = Utilities.UpdatableType.Spell;
            this.source = source;
        }
    }
}
