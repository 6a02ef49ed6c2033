/*
 * Entropic Teleport effect from a spell source. On each full recalculation it sets damage_input
 * from component 1 and buff_duration from component 0.
 */
using Microsoft.Xna.Framework;

using UberLibrary;

using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_EntropicTeleport_Buff : Buff
    {
        public Spell_EntropicTeleport_Buff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.EntropicTeleportBuff];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.damage_input = GetComponent(1);
            this.buff_duration = GetComponent(0);
        }
    }
}
