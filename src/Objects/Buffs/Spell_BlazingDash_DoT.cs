using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary; 

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// Damage over time debuff from being in the area of Blazing Dash.
    /// </summary>
    class Spell_BlazingDash_DoT : Buff
    {
        /// <summary>
        /// Source is the placer that created the area.
        /// </summary>
        public Spell_BlazingDash_DoT(Updatable source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[27];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Only the per-tick damage is recalculated here, taken from component 2.
            dot_damage = GetComponent(2);
        }
    }
}
