/*
 * A damage-over-time buff that takes its data from one fixed master buff list entry. Its source is
 * any Updatable, marked as a buff placer.
 */
using Runers.Objects;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using ProjectMercury.Modifiers;
using ProjectMercury.Emitters;
using ProjectMercury;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Torture_Buff : Buff
    {
        public Spell_Torture_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[195];            
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
        /// <summary>
        /// On a full recalculation, the periodic damage is read from component 1 of this buff's
        /// data.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(1);
        }
    }
}
