/*
 * Buff built from master buff list entry 92 and tagged as coming from a Bullet source; each
 * recalculation sets its duration from component 2.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Buffs
{
    class Spell_CrowdCrasher_Buff : Buff
    {
        public Spell_CrowdCrasher_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[92];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(2);
        }
    }
}
