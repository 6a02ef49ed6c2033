/*
 * Builds a buff from entry 354 of the master buff list and records its source as a bullet.
 */
namespace Runers.Objects.Buffs
{
    class Spell_Ninja_Star_Fan_Buff : Buff
    {
        public Spell_Ninja_Star_Fan_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[354];

            source_type = Utilities.UpdatableType.Bullet;
            this.source = source;
        }
    }
}
