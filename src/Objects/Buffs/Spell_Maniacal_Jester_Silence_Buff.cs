/*
 * Buff that loads entry 245 of the master buff list and records the object passed in as its
 * source, typed as a bullet.
 */
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Maniacal_Jester_Silence_Buff : Buff
    {
        public Spell_Maniacal_Jester_Silence_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[245];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
