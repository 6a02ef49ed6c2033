/*
 * Spell-sourced buff bound to master buff list entry 119; it overrides nothing, so its behaviour
 * comes from Buff and that data entry.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Prismatic_Spray_Bullet_Water_Dot : Buff
    {
        public Spell_Prismatic_Spray_Bullet_Water_Dot(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[119];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
