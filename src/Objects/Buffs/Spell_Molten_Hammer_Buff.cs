/*
 * Declares a bullet-sourced buff bound to entry 37 of the master buff list, holding a reference to
 * the object that created it.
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
    /// Class representing the Molten Hammer rune buff
    /// </summary>
    class Spell_Molten_Hammer_Buff : Buff
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_Molten_Hammer_Buff(Updatable source)
        {
            base.buff_data = MasterSpellObject.master_buff_list[37];
            base.source_type = UpdatableType.Bullet;
            this.source = source;
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        /// <summary>
        /// Recalculation hook that copies component 1 of the buff data into damage_input, so the
        /// value tracks whatever GetComponent computes at each total recalculation.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            damage_input = GetComponent(1);
        }
        #endregion
    }
}
