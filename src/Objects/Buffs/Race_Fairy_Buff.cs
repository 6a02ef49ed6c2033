/*
 * Gives the player a race buff that cuts the remaining cooldown of a spell with neither the Damage
 * nor the DoT tag by 20% and shows a particle at the target. The particle is registered once in
 * the constructor.
 */
namespace Runers.Objects.Buffs
{
    using Runers.Objects;
    using Runers.Objects.Spells;
    using Runers.Utilities;
    using static Runers.Utilities.Enums;

    internal class Race_Fairy_Buff : Buff
    {
        private int particle = -1;

        public Race_Fairy_Buff(Updatable source)
        {
            base.buff_data = MasterSpellObject.master_buff_list[0xe9];
            base.source_type = UpdatableType.Player;
            base.source = source;
            base.source_string = "Player's " + ((Player) source).player_race.benefit_title;
            this.particle = source.screen_source.RegisterPEMParticle("particles/xml/race_fairy_trigger");
        }

        public static void Reaction(Buff b, Updatable target, ref Updatable source)
        {
            // The cast throws if source is not a Spell.
            Spell spell = (Spell) source;
            // A spell carrying either tag is left alone; otherwise a remaining cooldown of 5
            // becomes 4.
            if (((spell.spell_data.tags & SpellTags.Damage) != SpellTags.Damage) && ((spell.spell_data.tags & SpellTags.DoT) != SpellTags.DoT))
            {
                spell.current_cooldown *= 0.8f;
                spell.screen_source.TriggerPEMParticle(((Race_Fairy_Buff) b).particle, target.MyPositionInPixels);
            }
        }
    }
}
