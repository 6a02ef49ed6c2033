/*
 * Buff built from entry 311 of the master buff list, with its source recorded as a Bullet.
 */
namespace Runers.Objects.Buffs
{
    class Spell_EarthBoss2_Poisongedden_Bullet_Buff : Buff
    {
        public Spell_EarthBoss2_Poisongedden_Bullet_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[311];
            source_type = Utilities.UpdatableType.Bullet;
            this.source = source;
        }
    }
}
