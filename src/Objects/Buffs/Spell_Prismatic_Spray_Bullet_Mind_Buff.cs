/*
 * Buff whose source is the spell itself, with its data taken from entry 116 of the master buff
 * list; it adds no custom recalculation.
 */
using Runers.ScreenSystem;

using FarseerPhysics.Factories;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Prismatic_Spray_Bullet_Mind_Buff : Buff
    {
        public Spell_Prismatic_Spray_Bullet_Mind_Buff(Spell source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[116];
            source_type = Utilities.UpdatableType.Spell;
            this.source = source;
        }
    }
}
