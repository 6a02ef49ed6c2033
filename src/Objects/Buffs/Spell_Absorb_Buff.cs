/*
 * Defines the absorb buff a spell applies. The constructor binds the shared absorb entry from the
 * master buff list and marks a spell as the source, and each recalculation reads the buff's
 * duration from component 2.
 */
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_Absorb_Buff : Buff
    {
        public Spell_Absorb_Buff(Spell source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.AbsorbBuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(2);
        }
    }
}
