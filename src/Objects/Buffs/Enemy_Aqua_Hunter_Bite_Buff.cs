/*
 * A buff whose data comes from master buff slot 350, marked as enemy-sourced and tied to the
 * Updatable that applies it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Enemy_Aqua_Hunter_Bite_Buff : Buff
    {
        public Enemy_Aqua_Hunter_Bite_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[350];
            source_type = UpdatableType.Enemy;
            this.source = source;
        }
    }
}
