
/*
 * Buff that uses the master ClassDeificAssassinBuff entry and records the spell passed in as its
 * source.
 */
namespace Runers.Objects.Buffs
{
    class Spell_Deific_Assassin_Buff : Buff
    {
        public Spell_Deific_Assassin_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ClassDeificAssassinBuff];
            this.source = source;
        }
    }
}
