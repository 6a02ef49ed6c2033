/*
 * Declares a buff applied from a room. Its constructor points buff_data at entry 85 of
 * MasterSpellObject.master_buff_list and sets source_type to Room, so every value it uses comes
 * from that shared table entry through the Buff base class.
 */
using System.Text;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Spells;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Renderers;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// Class representing the Room Light Rune rune buff
    /// </summary>
    class Room_Light_Rune_Buff : Buff
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Room_Light_Rune_Buff()
        {
            base.buff_data = MasterSpellObject.master_buff_list[85];
            base.source_type = UpdatableType.Room;
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        #endregion
    }
}
