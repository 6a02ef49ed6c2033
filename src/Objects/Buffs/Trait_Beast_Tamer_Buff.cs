/*
 * Trait buff that, at an interval set by the local player's Beast Tamer trait level, applies a
 * debuff from the player to one random Beast enemy in the current room. StepCB does nothing when
 * the player lacks the trait.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using static Runers.Utilities.Enums;

namespace Runers.Objects.Buffs
{
    class Trait_Beast_Tamer_Buff : Buff
    {
        public TimeSpan last_fire_time = TimeSpan.Zero;

        public Trait_Beast_Tamer_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[324];
            this.source_type = UpdatableType.Player;
            this.source = source;
            this.source_string = GameText.StringPlayers + " " + GameText.TraitLibraryBeastTamerName;
        }

        public static void StepCB(Buff b)
        {
            Trait_Beast_Tamer_Buff tb = b as Trait_Beast_Tamer_Buff;
            Trait tbp = RoomController.MyPlayer().traits.Find(x => x.runers_trait.type == MasterTraitList.BeastTamer);
            if (tbp != null)
            {
                float check_time = ((Trait_Beast_Tamer)tbp).GetCheckTime(tbp.level);
                // A zero last_fire_time lets the first check pass without waiting for the
                // interval.
                if (tb.last_fire_time == TimeSpan.Zero || uber_Misc.has_time_expired(check_time, tb.last_fire_time, tb.afflicted_updatable.screen_source.time))
                {
                    List<Enemy> valid_targets = RoomController.MyPlayer().screen_source.current_room.enemies.Where(x => x.entity_type == EntityType.Beast).ToList();
                    // last_fire_time moves only when a Beast is found, so a room without beasts is
                    // checked again on the next step, and the first beast to appear is debuffed on
                    // that step.
                    if (valid_targets.Count > 0)
                    {
                        int count = valid_targets.Count;
                        int which = Runers.Utilities.Globals.RandomInt(count);
                        Enemy to_buff = valid_targets[which];
                        tb.last_fire_time = tb.afflicted_updatable.screen_source.time.gameTime;
                        Trait_Beast_Tamer_Debuff buff = new Trait_Beast_Tamer_Debuff(RoomController.MyPlayer());

                        uber_Misc.ApplyBuffSimple(to_buff, buff);
                    }
                }
            }
        }
    }

}
