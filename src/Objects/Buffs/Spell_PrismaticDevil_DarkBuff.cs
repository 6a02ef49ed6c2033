/*
 * Defines a buff that takes its data from entry 120 of the master buff list and records its source
 * as a bullet, whatever object is passed in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_PrismaticDevil_DarkBuff : Buff
    {
        public Spell_PrismaticDevil_DarkBuff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[120];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
