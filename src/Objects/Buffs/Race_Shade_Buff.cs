/*
 * Gives the player a racial effect that owns a Race_Shade_Spell. The constructor creates the spell
 * and adds it to the screen's object list. StepCB then fires that spell each time
 * uber_Misc.has_time_expired reports 0.15 seconds past last_fire_time, and stamps the current game
 * time as the new last_fire_time.
 */
using System;

using Microsoft.Xna.Framework;

using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Race_Shade_Buff : Buff
    {
        private Race_Shade_Spell spell;
        private TimeSpan last_fire_time = TimeSpan.Zero;

        public Race_Shade_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RaceShadeBuff];
            this.source_type = UpdatableType.Player;
            this.source = source;
            this.source_string = "Player's " + (source as Player).player_race.benefit_title;

            // The spell instance is owned by the source player. It is added to the screen's
            // objects here so that it exists before StepCB first calls Shoot on it.
            spell = MasterSpellObject.master_spell_list[(int)Utilities.Enums.MasterSpellList.RaceShade].CreateInstance(source, true, -1) as Race_Shade_Spell;
            source.screen_source.objects.Add(spell);
        }

        public static void StepCB(Buff b)
        {
            // StepCB is static and receives the base Buff, so b has to be a Race_Shade_Buff for
            // the later field reads to work.
            Race_Shade_Buff r = b as Race_Shade_Buff;

            if (uber_Misc.has_time_expired(0.15f, r.last_fire_time, r.afflicted_updatable.screen_source.time))
            {
                r.last_fire_time = r.afflicted_updatable.screen_source.time.gameTime;
                r.spell.Shoot();
            }
        }
    }
}
