/*
 * Defines the black wind buff. Its source is recorded as a bullet, though the constructor takes
 * any Updatable, and each recalculation reads its duration from component 0 of the shared entry.
 */
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_BlackWind_Buff : Buff
    {
        public Spell_BlackWind_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.BlackWindBuff];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
        }
    }
}
