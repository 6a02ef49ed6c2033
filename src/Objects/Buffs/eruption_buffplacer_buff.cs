/*
 * Defines a buff that takes its data from a fixed entry of the master buff list and records the
 * given object as its source, tagged with the Buffplacer source type.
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
    class Eruption_BuffPlacer_Buff : Buff {
        public Eruption_BuffPlacer_Buff(Updatable source) {
            this.buff_data = MasterSpellObject.master_buff_list [348];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
