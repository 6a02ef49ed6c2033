/*
 * Defines the Pin buff, which reads its data from the master buff list and is recorded as placed
 * by a bullet. On each full recalculation its duration is refreshed.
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
    class Spell_Pin_Buff : Buff
    {
        public Spell_Pin_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.PinBuff];
            source_type = UpdatableType.Bullet;

            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Duration is taken from component 0, so changes to that component change how long the
            // pin lasts.
            buff_duration = GetComponent(0);
        }
    }
}
