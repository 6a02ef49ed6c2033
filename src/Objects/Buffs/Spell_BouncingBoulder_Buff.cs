using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// What a bouncing boulder (or a poltergeist) applies on hit; its values are those of its
    /// master buff entry.
    /// </summary>
    class Spell_BouncingBoulder_Buff : Buff
    {
        public Spell_BouncingBoulder_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Enums.MasterBuffList.BouncingBoulderBuff];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
