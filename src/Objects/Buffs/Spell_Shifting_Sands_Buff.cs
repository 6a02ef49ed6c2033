/*
 * Spell-sourced buff that lowers incoming damage by a random percentage and, on its first hit
 * reaction, launches one shifting sands bullet using the cast data it was created with. The
 * triggered flag limits that launch to once per buff instance.
 */
using Runers.ScreenSystem;

using FarseerPhysics.Factories;
using Runers.Objects;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Shifting_Sands_Buff : Buff
    {
        public Spell_Shifting_Sands_Buff(Updatable source, SpellCastData cast_data)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[261];
            source_type = Utilities.UpdatableType.Spell;
            this.source = source;

            spell_cast_data = cast_data;
        }

        public override void TotalRecalculateCustom()
        {
            float percent_change = GetComponent(1);
            // Damage input is one minus a random percentage between 10 and component 1, e.g. a
            // roll of 25 gives 0.75.
            damage_input = 1.0f - (Globals.RandomFloatBetween(10, percent_change) / 100f);
        }

        public override Buff Clone()
        {
            // The copy is built with the same source and cast data before Copy(b) runs, so the
            // stored cast data carries over to the clone.
            Spell_Shifting_Sands_Buff b = new Spell_Shifting_Sands_Buff(source, spell_cast_data);
            Copy(b);
            return b;
        }
        bool triggered;
        private SpellCastData spell_cast_data;
        public static void OnHitReaction(Buff buff, Updatable target, ref Updatable source)
        {
            // Only the first hit reaction spawns a bullet; later calls see triggered set and do
            // nothing.
            if (!(buff as Spell_Shifting_Sands_Buff).triggered)
            {
                (buff as Spell_Shifting_Sands_Buff).triggered = true;
                Spell_Shifting_Sands_Bullet b = new Spell_Shifting_Sands_Bullet(buff.source as Spell, -1, (buff as Spell_Shifting_Sands_Buff).spell_cast_data);
                b.FinalizeSetup();
            }
        }
    }
}
