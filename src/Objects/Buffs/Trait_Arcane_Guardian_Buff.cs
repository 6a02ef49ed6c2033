/*
 * Trait buff that makes a guardian spell fire at a level-based interval. The constructor creates
 * the spell from master entry 430 and adds it to the screen objects. StepCB then looks up the
 * local player's Arcane Guardian trait, and each time the trait's check time has passed since
 * last_fire_time, it fires the spell with the trait's damage for that level.
 */
using System;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Trait_Arcane_Guardian_Buff : Buff
    {
        public TimeSpan last_fire_time = TimeSpan.Zero;
        Trait_Arcane_Guardian_Spell spell;

        public Trait_Arcane_Guardian_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[323];
            this.source_type = UpdatableType.Player;
            this.source = source;
            this.source_string = GameText.StringPlayers + " " + GameText.TraitLibraryArcaneGuardianName;

            spell = MasterSpellObject.master_spell_list[430].CreateInstance(source, true, -1) as Trait_Arcane_Guardian_Spell;
            source.screen_source.objects.Add(spell);
        }

        public static void StepCB(Buff b)
        {
            Trait_Arcane_Guardian_Buff tb = b as Trait_Arcane_Guardian_Buff;
            // The trait is read from the local player, not from the afflicted updatable; without
            // that trait, the buff does nothing.
            Trait tbp = RoomController.MyPlayer().traits.Find(x => x.runers_trait.type == MasterTraitList.ArcaneGuardian);
            if (tbp != null)
            {
                float check_time = ((Trait_Arcane_Guardian)tbp).GetCheckTime(tbp.level);
                
                if (uber_Misc.has_time_expired(check_time, tb.last_fire_time, tb.afflicted_updatable.screen_source.time))
                {
                    tb.last_fire_time = tb.afflicted_updatable.screen_source.time.gameTime;
                    float damage = ((Trait_Arcane_Guardian)tbp).GetDamage(tbp.level);
                    tb.spell.Shoot(damage);
                }
            }
        }
    }

}
