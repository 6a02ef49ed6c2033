/*
 * Holds the buff at master buff list index 11 with a bullet source type, adding no recalculation
 * of its own.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Warlock_Trials_Buff : Buff
    {
        public Spell_Warlock_Trials_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[11];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
