/*
 * Trait buff for Earthborn. At the interval from the local player's Earthborn trait, it applies a
 * debuff from the player to one random Elemental or Earthen enemy in the current room and fires
 * the trait spell. The constructor creates that spell from master entry 414 and adds it to the
 * screen objects so StepCB can shoot it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Trait_Earthborn_Buff : Buff
    {
        public TimeSpan last_fire_time = TimeSpan.Zero;
        Trait_Earthborn_Spell spell;

        public Trait_Earthborn_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[314];
            this.source_type = UpdatableType.Player;
            this.source = source;
            this.source_string = GameText.StringPlayers + " " + GameText.TraitLibraryEarthbornName;

            spell = MasterSpellObject.master_spell_list[414].CreateInstance(source, true, -1) as Trait_Earthborn_Spell;
            source.screen_source.objects.Add(spell);
        }

        public static void StepCB(Buff b)
        {
            Trait_Earthborn_Buff tb = b as Trait_Earthborn_Buff;
            Trait tbp = RoomController.MyPlayer().traits.Find(x => x.runers_trait.type == Enums.MasterTraitList.Earthborn);
            if (tbp != null)
            {
                // This interval takes no trait level.
                float check_time = ((Trait_Earthborn)tbp).GetCheckTime();
                // There is no zero short-cut here, so the first shot waits on has_time_expired
                // against a zero last_fire_time.
                if (uber_Misc.has_time_expired(check_time, tb.last_fire_time, tb.afflicted_updatable.screen_source.time))
                {
                    List<Enemy> valid_targets = RoomController.MyPlayer().screen_source.current_room.enemies.Where(x => x.entity_type == Enums.EntityType.Elemental || x.entity_type == Enums.EntityType.Earthen).ToList();
                    if (valid_targets.Count > 0)
                    {
                        int count = valid_targets.Count;
                        int which = Runers.Utilities.Globals.RandomInt(count);
                        Enemy to_buff = valid_targets[which];
                        // The clock and the shot advance only when a target exists; with no
                        // Elemental or Earthen enemies, the spell does not fire and the check
                        // repeats on the next step.
                        tb.last_fire_time = tb.afflicted_updatable.screen_source.time.gameTime;
                        Trait_Earthborn_Debuff buff = new Trait_Earthborn_Debuff(RoomController.MyPlayer());

                        uber_Misc.ApplyBuffSimple(to_buff, buff);
                        tb.spell.Shoot();
                    }
                }
            }
        }
    }

}
