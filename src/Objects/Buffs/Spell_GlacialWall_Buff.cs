/*
 * Defines a buff built from the glacial wall entry of the master buff list and credited to a buff
 * placer. It overrides no recalculation, so its stats come from the base class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Spell_GlacialWall_Buff : Buff
    {
        public Spell_GlacialWall_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.GlacialWallBuff];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
