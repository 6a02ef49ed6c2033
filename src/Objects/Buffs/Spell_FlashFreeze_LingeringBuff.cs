/*
 * Defines a lingering buff built from the flash freeze entry of the master buff list and credited
 * to a spell. Its recalculation sets its duration and a bullet speed value from components.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_FlashFreeze_LingeringBuff : Buff
    {
        public Spell_FlashFreeze_LingeringBuff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.FlashFreezeLingeringBuff];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Component 0 adds to a fixed five-second base, so a component value of 2 gives a
            // 7-second buff.
            this.buff_duration = 5f + GetComponent(0);
            this.bullet_speed = GetComponent(2);
        }
    }
}
