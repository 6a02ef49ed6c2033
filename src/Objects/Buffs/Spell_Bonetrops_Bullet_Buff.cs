/*
 * Buff applied by a bullet: its data is entry 295 of the master buff list, and the given bullet is
 * kept as its source.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Bonetrops_Bullet_Buff : Buff
    {
        public Spell_Bonetrops_Bullet_Buff(Updatable source)
            : base()
        {
            buff_data = Objects.MasterSpellObject.master_buff_list[295];

            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
