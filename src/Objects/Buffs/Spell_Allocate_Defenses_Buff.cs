/*
 * Buff created by a spell, built from master buff list entry 198, with its source type marked as
 * Spell.
 */
using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Allocate_Defenses_Buff : Buff
    {
        public Spell_Allocate_Defenses_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[198];
            source_type = UpdatableType.Spell;

            this.source = source;
        }

        /// <summary>
        /// Empty override, so no base recalculation step runs for this buff.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
        }
    }
}
