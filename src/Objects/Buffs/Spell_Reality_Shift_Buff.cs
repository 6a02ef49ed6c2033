/*
 * Defines a buff whose data comes from the master buff list and whose recalculation copies two of
 * its components into movement speed and duration.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Reality_Shift_Buff : Buff
    {
        public Spell_Reality_Shift_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RealityShiftBuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Component 1 sets move_speed and component 0 sets buff_duration.
            move_speed = this.GetComponent(1);
            buff_duration = this.GetComponent(0);

        }
    }
}
