/*
 * Defines the buff that the gravity field placer hands out. The constructor fetches the shared
 * buff definition from the master list and records the placer as its source. Recalculation reads
 * the spell's component values into the buff's duration and bullet density.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using System.Windows.Forms;
using Runers;

namespace Runers.Objects.Buffs {
    class Spell_Gravity_Field_Buff : Buff {
        public Spell_Gravity_Field_Buff(Updatable source)
        {
            // The definition is looked up by the enum's integer value, so the enum order must
            // match the order of the master buff list.
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.GravityFieldBuff];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Component 0 sets the duration and component 2 sets the bullet density; component 1
            // is the spell's cooldown and is skipped here.
            buff_duration = GetComponent(0);
            bullet_density = GetComponent(2);
        }
    }
}
