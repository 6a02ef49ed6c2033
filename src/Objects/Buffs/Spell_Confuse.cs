/*
 * Confuse buff, whose data is entry 353 of the master buff list with a bullet as source, plus the
 * bullet state holding its duration.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Buff_Confuse : Buff
    {
        public Buff_Confuse(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[353];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }

    class Spell_Confuse_State : BulletState
    {
        public float duration;
        public Spell_Confuse_State() { unique_object_id = 5; }
    }
}
