/*
 * Buff that, on hit, makes the Paladin spell that is its source fire its triggered bullets with
 * the cast data saved at creation.
 */
using Runers.Utilities;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Paladin_Buff : Buff
    {
        private SpellCastData cast_data;

        public Spell_Paladin_Buff(Updatable source, SpellCastData cast_data)
        {
            buff_data = MasterSpellObject.master_buff_list[6];
            this.source = source;
            this.cast_data = cast_data;
        }

        public override Buff Clone()
        {
            Spell_Paladin_Buff b = new Spell_Paladin_Buff(source, cast_data);
            Copy(b);
            return b;
        }

        /// <summary>
        /// b.source must be a Spell_Paladin, or the as-cast yields null and the call throws.
        /// </summary>
        public static void PaladinBuffOnHit(Buff b, Updatable target, ref Updatable source)
        {
            (b.source as Spell_Paladin).shoot_triggered_bullets((b as Spell_Paladin_Buff).cast_data);
        }
    }
}
