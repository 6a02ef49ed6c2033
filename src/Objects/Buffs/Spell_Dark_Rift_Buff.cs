using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// The caster's buff from Dark Rift; its values are those of its master buff entry.
    /// </summary>
    class Spell_Dark_Rift_Buff : Buff
    {
        public Spell_Dark_Rift_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Enums.MasterBuffList.DarkRiftBuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
