/*
 * Defines the power well buff placed by a buff placer. Each recalculation sets the cooldown from
 * component 1 and the global cooldown from component 2 of the shared power well entry.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_PowerWell_Buff : Buff
    {
        public Spell_PowerWell_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.PowerWellBuff];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            cooldown = GetComponent(1);
            global_cooldown = GetComponent(2);
        }
    }
}
