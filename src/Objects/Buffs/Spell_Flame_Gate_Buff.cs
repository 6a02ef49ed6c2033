/*
 * Defines a buff that takes its data from master buff entry 308, records the placing object as its
 * source, and sets dot_damage to 4 on each TotalRecalculateCustom.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Flame_Gate_Buff : Buff
    {
        public Spell_Flame_Gate_Buff(Updatable source)
        {
            buff_data = (MasterSpellObject.master_buff_list[308]);

            source_type = UpdatableType.Buffplacer;

            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            dot_damage = 4;
        }
    }
}
