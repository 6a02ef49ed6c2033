/*
 * Defines a spell-sourced buff from master buff list entry 4 whose callback lowers the buff's own
 * move_speed each time it runs.
 */
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Spell_Highwayman_Buff : Buff
    {
        public Spell_Highwayman_Buff(Spell source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[4];
            this.source = source;
        }

        public static void BuffCallback(Buff b)
        {
            Enemy e = b.afflicted_updatable as Enemy;
            // Bosses lose 0.025 per call; every other target, including a non-Enemy one where the
            // cast gives null, loses 0.0125, so four calls on a boss remove 0.1.
            if (e != null && e.is_boss)
            {
                b.move_speed -= 0.025f;
            }
            else
            {
                b.move_speed -= 0.0125f;
            }
        }
    }
}
