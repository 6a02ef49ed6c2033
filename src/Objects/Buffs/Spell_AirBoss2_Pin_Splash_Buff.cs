/*
 * Buff built from entry 326 of the master buff list, with its source recorded as a Bullet.
 */
namespace Runers.Objects.Buffs
{
    class Spell_AirBoss2_Pin_Splash_Buff : Buff
    {
        public Spell_AirBoss2_Pin_Splash_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[326];
            source_type = Utilities.UpdatableType.Bullet;
            this.source = source;
        }
    }
}
