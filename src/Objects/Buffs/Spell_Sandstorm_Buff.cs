/*
 * Defines a buff from master buff list entry 22 that a buff placer puts down; its damage over time
 * is read again from component 1 each time the buff is fully recalculated.
 */
using Microsoft.Xna.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Sandstorm_Buff : Buff
    {
        public Spell_Sandstorm_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[22];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(1);
        } 
    }
}
