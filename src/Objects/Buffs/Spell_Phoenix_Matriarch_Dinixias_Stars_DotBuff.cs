/*
 * Links buff definition 237 from the master buff list to a buff whose source is recorded as a
 * bullet, and keeps the given source object.
 */
namespace Runers.Objects.Buffs
{
    class Spell_Phoenix_Matriarch_Dinixias_Stars_DotBuff : Buff
    {
        public Spell_Phoenix_Matriarch_Dinixias_Stars_DotBuff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[237];
            this.source_type = Runers.Utilities.UpdatableType.Bullet;
            this.source = source;
        }
    }
}
