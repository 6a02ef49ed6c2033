/*
 * Defines the Pyromaniac debuff, applied by a spell, which takes its data from the master buff
 * list. On each full recalculation its duration is reset from the buff data.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Runers.Utilities;
using ProjectMercury;
using Runers.Objects;

using Microsoft.Xna.Framework;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

namespace Runers.Objects.Buffs
{
    class Spell_Pyromaniac_Debuff : Buff
    {
        public Spell_Pyromaniac_Debuff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.PyromaniacDebuff];
            source_type = UpdatableType.Spell;

            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // The duration is read from component 1, not component 0.
            buff_duration = GetComponent(1);
        }
    }
}
