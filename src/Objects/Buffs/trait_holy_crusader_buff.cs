/*
 * Defines a Buffplacer-sourced buff whose damage-over-time value is chosen by the caller instead
 * of coming from its list data.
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
    class Trait_Holy_Crusader_Buff : Buff {
        public float d_damage;
        public float damage_multiplier = 1f;

        public Trait_Holy_Crusader_Buff(Updatable source, float damage) {
            this.d_damage = damage;
            this.buff_data = MasterSpellObject.master_buff_list [322];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        /// <summary>
        /// Each full recalculation copies the constructor's damage into dot_damage, so after every
        /// recalculation dot_damage holds the value passed in at creation.
        /// </summary>
        public override void TotalRecalculateCustom() {
            this.dot_damage = this.d_damage;
        }
    }
}
