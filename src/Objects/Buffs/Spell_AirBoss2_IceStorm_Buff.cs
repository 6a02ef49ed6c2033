/*
 * Buff that reads its data from entry 330 of the master buff list and records the given updatable
 * as its source, typed as a bullet.
 */
using Microsoft.Xna.Framework;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_AirBoss2_IceStorm_Buff : Buff
    {
        public Spell_AirBoss2_IceStorm_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[330];
            source_type = Runers.Utilities.UpdatableType.Bullet;
            this.source = source;
        }
    }
}
