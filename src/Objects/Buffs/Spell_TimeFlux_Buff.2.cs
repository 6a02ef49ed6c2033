/*
 * Declares a spell-sourced buff bound to entry 210 of the master buff list. Spell_TimeFlux adds it
 * to its enemy-applied list during Setup.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.Objects.Spells;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Input;
using ProjectMercury.Renderers;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// Class representing the Time Flux rune buff
    /// </summary>
    class Spell_TimeFlux_Buff : Buff
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_TimeFlux_Buff(Spell source)
        {
            base.buff_data = MasterSpellObject.master_buff_list[210];
            base.source_type = UpdatableType.Spell;
            this.source = source;
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        /// <summary>
        /// Recalculation hook that re-reads dot_duration from component 0, so the length of the
        /// damage-over-time effect follows that component's current value.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            dot_duration = GetComponent(0);
        }
        #endregion
    }
}
