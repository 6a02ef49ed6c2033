/*
 * Defines a buff that takes its data from master buff entry 340 and records the bullet passed in
 * as its source; it adds no custom recalculation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Floor10MiniMeteor_Buff : Buff
    {
        public Spell_Floor10MiniMeteor_Buff(Updatable source)
        {
            buff_data = (MasterSpellObject.master_buff_list[340]);

            source_type = UpdatableType.Bullet;

            this.source = source;
        }
    }
}
