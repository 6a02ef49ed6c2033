/*
 * Buff sourced from a bullet that takes its data from entry 189 of the master buff list and adds
 * no custom recalculation.
 */
using Runers.ScreenSystem;

using FarseerPhysics.Factories;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_FairyBall_Buff : Buff
    {
        public Spell_FairyBall_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[189];
            source_type = Utilities.UpdatableType.Bullet;
            this.source = source;
        }
    }
}
