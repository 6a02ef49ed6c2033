/*
 * A spell-sourced buff that holds its source and, on recalculation, sets only damage_input, taking
 * it from component 1.
 */
using Runers;
using Runers.Utilities;
using Runers.Objects;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Buffs
{
    class Spell_TranquilTwigs_Buff : Buff
    {
        public Spell_TranquilTwigs_Buff(Updatable source)
        {
            // Data is looked up in master_buff_list by the TranquilTwigsBuff enum index.
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.TranquilTwigsBuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            damage_input = GetComponent(1);
        }
    }
}
