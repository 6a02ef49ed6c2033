/*
 * Declares a bullet-sourced buff that is tied to entry 35 of the master buff list and remembers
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
    /// Class representing the Firebrand rune buff
    /// </summary>
    class Spell_Firebrand_Buff : Buff
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_Firebrand_Buff(Updatable source)
        {
            base.buff_data = MasterSpellObject.master_buff_list[35];
            base.source_type = UpdatableType.Bullet;
            this.source = source;
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        /// <summary>
        /// Recalculation hook that refreshes dot_damage from component 1 of this buff's data, so
        /// the damage-over-time amount follows whatever GetComponent currently yields for that
        /// component.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(1);
        }
        #endregion
    }
}
