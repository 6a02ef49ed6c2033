/*
 * Defines the holy path trail buff placed by a buff placer. Each recalculation sets only its
 * movement speed, from component 1 of the shared trail entry.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_HolyPath_Bullet_Buff : Buff
    {
        public Spell_HolyPath_Bullet_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.HolyPathTrailBuff];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            move_speed = GetComponent(1);
        }
    }
}
