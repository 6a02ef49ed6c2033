/*
 * Declares a spell-sourced buff that uses entry 61 of the master buff list and stores the spell
 * that created it.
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
    /// Class representing the Soul Steal rune buff
    /// </summary>
    class Spell_Soul_Steal_Bullet_Buff : Buff
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_Soul_Steal_Bullet_Buff(Spell source)
        {
            base.buff_data = MasterSpellObject.master_buff_list[61];
            base.source_type = UpdatableType.Spell;
            this.source = source;
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        /// <summary>
        /// Recalculation hook that sets buff_duration from component 0, so the length of this buff
        /// is re-read from that component on each total recalculation.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
        }
        #endregion
    }
}
