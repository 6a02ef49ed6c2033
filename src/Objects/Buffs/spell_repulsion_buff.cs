/*
 * Defines a buff built from a fixed master buff list entry whose source is the given spell object,
 * marked with the Spell source type.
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
    class Spell_Repulsion_Buff : Buff {
        public Spell_Repulsion_Buff(Updatable source) {
            this.buff_data = MasterSpellObject.master_buff_list [296];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
