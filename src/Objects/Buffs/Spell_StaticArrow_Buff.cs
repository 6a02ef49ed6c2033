/*
 * Declares a bullet-sourced buff bound to entry 130 of the master buff list, keeping its creating
 * object as the source.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// Class representing the Static Arrow rune buff
    /// </summary>
    class Spell_StaticArrow_Buff : Buff
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_StaticArrow_Buff(Updatable source)
        {
            base.buff_data = MasterSpellObject.master_buff_list[130];
            base.source_type = UpdatableType.Bullet;
            this.source = source;
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        /// <summary>
        /// Recalculation hook that takes cooldown from component 2 of the buff data each time a
        /// total recalculation runs.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            cooldown = GetComponent(2);
        }
        #endregion
    }
}
