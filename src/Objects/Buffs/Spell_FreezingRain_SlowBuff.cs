/*
 * Freezing Rain slow effect whose source is a buff placer. It only binds the master buff data and
 * the source, and overrides no hook.
 */
using Microsoft.Xna.Framework;

using UberLibrary;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;


namespace Runers.Objects.Buffs
{
    class Spell_FreezingRain_SlowBuff : Buff
    {
        public Spell_FreezingRain_SlowBuff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.FreezingRainSlowBuff];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
