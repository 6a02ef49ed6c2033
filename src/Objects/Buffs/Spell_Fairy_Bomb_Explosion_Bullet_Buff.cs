/*
 * Buff built from master buff list entry 316, with the bullet that created it recorded as its
 * source and typed as Bullet.
 */
using ProjectMercury;

namespace Runers.Objects.Buffs
{
    class Spell_Fairy_Bomb_Explosion_Bullet_Buff : Buff
    {
        public Spell_Fairy_Bomb_Explosion_Bullet_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[316]; //must reference the master buff list!
            source_type = Utilities.UpdatableType.Bullet;
            this.source = source;
        }
    }
}
