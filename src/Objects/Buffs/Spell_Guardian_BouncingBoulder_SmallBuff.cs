/*
 * Builds a buff from master_buff_list entry 255 and records the passed Updatable as a Bullet-type
 * source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    // Buff id: 255
    class Spell_Guardian_BouncingBoulder_SmallBuff : Buff
    {
        public Spell_Guardian_BouncingBoulder_SmallBuff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[255];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
