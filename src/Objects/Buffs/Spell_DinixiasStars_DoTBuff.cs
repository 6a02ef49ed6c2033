using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// The burn a Dinixia's star leaves on whatever it hits; its damage over time is that of its
    /// master buff entry.
    /// </summary>
    class Spell_DinixiasStars_DoTBuff : Buff
    {
        public Spell_DinixiasStars_DoTBuff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Enums.MasterBuffList.DinixiasStarsDoTBuff];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
