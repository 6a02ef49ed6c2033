/*
 * Buff given by the mini meteor's small blast; it copies entry 256 of the master buff list and
 * records the bullet as its source.
 */
using FarseerPhysics;
using Microsoft.Xna.Framework;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Guardian_MiniMeteor_Buff : Buff
    {
        public Spell_Guardian_MiniMeteor_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[256];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
