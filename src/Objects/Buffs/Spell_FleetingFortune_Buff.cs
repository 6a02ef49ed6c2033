/*
 * Defines the fleeting fortune buff placed by a buff placer. Each recalculation sets bullet speed
 * from component 1 and bullet size from component 2; component 0 is not read here.
 */
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_FleetingFortune_Buff : Buff
    {
        public Spell_FleetingFortune_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.FleetingFortuneBuff];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            bullet_speed = GetComponent(1);
            bullet_size = GetComponent(2);
        }
    }
}
