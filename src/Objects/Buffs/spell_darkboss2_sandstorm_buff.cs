/*
 * A buff whose data comes from a fixed master buff list entry and whose source is the placer that
 * applied it; its only custom step refreshes dot_damage from the buff's components.
 */
using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.Framework;
using UberLibrary;
using Runers.ScreenSystem;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using FarseerPhysics;
using Microsoft.Xna.Framework;
namespace Runers.Objects.Buffs
{
    class Spell_DarkBoss2_Sandstorm_Buff : Buff
    {
        public Spell_DarkBoss2_Sandstorm_Buff(Updatable source)
            :base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[333];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        /// <summary>
        /// Overrides the base recalculation hook, so dot_damage is read again from component 1 on
        /// each call rather than fixed once at construction.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(1);
        }
    }
}
