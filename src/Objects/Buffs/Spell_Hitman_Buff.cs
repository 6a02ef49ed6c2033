/*
 * Declares a buff bound to entry 0 of the master buff list that keeps the spell it came from as
 * its source.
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
    /// Class representing the Hitman rune buff
    /// </summary>
    class Spell_Hitman_Buff : Buff
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_Hitman_Buff(Spell source)
        {
            // Unlike the other rune buffs in this folder, this one assigns no source_type, so it
            // keeps whatever value the Buff base class starts with.
            base.buff_data = MasterSpellObject.master_buff_list[0];
            this.source = source;
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        #endregion
    }
}
