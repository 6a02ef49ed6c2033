/*
 * A spell-sourced buff loaded from entry 137 of the master buff list whose only custom value is
 * its damage over time.
 */
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Spell_Red_Lightning_Buff : Buff
    {
        public Spell_Red_Lightning_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[137];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        /// <summary>
        /// Only component 2 is read here; duration and the other buff fields are not touched by
        /// this override.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            this.dot_damage = this.GetComponent(2);
        }
    }
}
