/*
 * Defines the acid cone buff a bullet applies. Each recalculation sets damage over time from
 * component 3 and its duration from component 0 of the shared entry; buff_duration is not set
 * here.
 */
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_NorlanorAcidCone_Buff : Buff
    {
        public Spell_NorlanorAcidCone_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.NorlanorAcidConeBuff];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(3);
            dot_duration = GetComponent(0);
        }
    }
}
