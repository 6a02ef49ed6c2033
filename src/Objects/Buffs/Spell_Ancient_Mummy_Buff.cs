/*
 * Defines a spell-sourced buff from master buff list entry 6 whose static Reaction cuts the
 * remaining cooldowns of a player's spells in half.
 */
using Microsoft.Xna.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Ancient_Mummy_Buff : Buff
    {
        public Spell_Ancient_Mummy_Buff(Spell source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[6];
            this.source = source;
        }

        /// <summary>
        /// Treats target as a Player and walks spell slots 1 to 4, so slot 0 is never touched and
        /// empty slots are skipped; a remaining cooldown of 6 becomes 3.
        /// </summary>
        public static void Reaction(Buff buff, Updatable target, ref Updatable source)
        {
            Player p = target as Player;
            for (int i = 1; i < 5; i++)
            {
                if (p.spells[i] != null)
                {
                    p.spells[i].current_cooldown /= 2f;
                }
            }
        }
    }
}
