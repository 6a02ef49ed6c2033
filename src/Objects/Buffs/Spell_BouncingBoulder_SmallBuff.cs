/*
 * Defines a buff whose source is marked as a Bullet; it takes its data from entry 185 of the
 * master buff list, and each full recalculation sets its duration from component 1 of that data.
 */
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary; 

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Buffs
{
    class Spell_BouncingBoulder_SmallBuff : Buff
    {
        public Spell_BouncingBoulder_SmallBuff(Updatable source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[185];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
        }
    }
}
