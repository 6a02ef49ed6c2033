/*
 * Defines a damage-over-time buff whose data comes from the master buff list and which is placed
 * by a buff placer rather than cast directly by a spell.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_RipCurrent_Buff : Buff
    {
        public Spell_RipCurrent_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RipCurrentBuff];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Only dot_damage is recalculated here, from component 1 of this buff's data.
            dot_damage = this.GetComponent(1);
        }
    }
}
