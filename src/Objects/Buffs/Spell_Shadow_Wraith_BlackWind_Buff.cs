/*
 * Builds a buff whose data comes from slot 274 of MasterSpellObject.master_buff_list and whose
 * source is recorded as a bullet, matching the Updatable that applies it.
 */
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;
namespace Runers.Objects.Buffs
{
    class Spell_Shadow_Wraith_BlackWind_Buff: Buff
    {
        #region New Instance

        public Spell_Shadow_Wraith_BlackWind_Buff(Updatable source)
            
        {
            buff_data = MasterSpellObject.master_buff_list[274];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
        #endregion
        
    }
}
