/*
 * Defines the buff backed by entry 161 of the master buff list, whose duration is reset to
 * component 1 whenever the buff is fully recalculated.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_SolarCharge_Buff : Buff
    {
        public Spell_SolarCharge_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[161];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.buff_duration = GetComponent(1);
        }
    }
}
