/*
 * Defines a buff that takes its data from a fixed entry of the master buff list and records the
 * enemy passed in as its source, tagged with the Enemy source type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Runers.ScreenSystem;
using Krypton.Lights;
using UberLibrary;

namespace Runers.Objects.Buffs {
    class Enemy_Hermit_Buff : Buff {
        public Enemy_Hermit_Buff(Updatable source) {
            this.buff_data = MasterSpellObject.master_buff_list [293];
            this.source_type = UpdatableType.Enemy;
            this.source = source;
        }
    }
}
