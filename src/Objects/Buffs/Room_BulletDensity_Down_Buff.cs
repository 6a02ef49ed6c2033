/*
 * Declares a room-sourced buff with no logic of its own. The constructor binds entry 72 of the
 * master buff list as its data and tags the source type as Room, so timing and effects are left to
 * the Buff base class.
 */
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
    /// Class representing the Bullet Density Down room buff
    /// </summary>
    class Room_BulletDensity_Down_Buff : Buff
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Room_BulletDensity_Down_Buff()
        {
            base.buff_data = MasterSpellObject.master_buff_list[72];
            base.source_type = UpdatableType.Room;
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        #endregion
    }
}
