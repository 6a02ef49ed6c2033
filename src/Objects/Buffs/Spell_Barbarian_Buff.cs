/*
 * Defines a buff tied to a source spell, plus a static on-hit handler that makes the hitting
 * updatable take a fresh bullet from that spell.
 */
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Barbarian_Buff : Buff
    {
        public Spell_Barbarian_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[13];
            this.source = source;
        }

        /// <summary>
        /// Expects source to be an Enemy and b.source a Spell_Barbarian; the bullet is built with
        /// direction 0 and id override -1.
        /// </summary>
        public static void BarbarianBuffOnHit(Buff b, Updatable target, ref Updatable source)
        {
            (source as Enemy).OnHit(new Spell_Barbarian_Bullet(b.source as Spell_Barbarian, 0f, -1, null));
        }
    }
}
