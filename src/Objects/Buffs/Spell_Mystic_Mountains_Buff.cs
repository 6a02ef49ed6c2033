/*
 * Declares a spell-sourced buff whose data is entry 264 of the master buff list. The constructor
 * records the creating spell as the source and tags the source type as Spell. With no
 * recalculation override, all behavior comes from the Buff base class and that table entry.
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
    /// Class representing the Mystic Mountains rune buff
    /// </summary>
    class Spell_Mystic_Mountains_Buff : Buff
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_Mystic_Mountains_Buff(Spell source)
        {
            base.buff_data = MasterSpellObject.master_buff_list[264];
            base.source_type = UpdatableType.Spell;
            this.source = source;
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        #endregion
    }
}
