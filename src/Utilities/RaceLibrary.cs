/*
 * Builds the shared table of playable races and looks entries up by name or by enum value.
 * RaceListInit must run before either SelectRace overload, because both read the static races
 * list, which is null until then. Each Race pairs display data (name, icon, lore, a title and a
 * colored benefits string) with an apply_function delegate that changes a Player when it is
 * called. Some delegates edit the player's base stats behind the player's race_applied flag so the
 * edits happen once. Others construct a race-specific buff and hand it to
 * UberLibrary.uber_Misc.ApplyBuffSimple, and the dryad and efreet do both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.Objects;
using Runers.Objects.Buffs;

namespace Runers.Utilities
{
    /// <summary>
    /// Holds only static state, so there is a single race table for the whole program, shared by
    /// every caller.
    /// </summary>
    static class RaceLibrary
    {
        /// <summary>
        /// Filled by RaceListInit in the order the races are added. Both lookups scan it front to
        /// back and return the first hit, so if two entries shared a name or a type, the earlier
        /// one would win. It holds null until RaceListInit has run, and SelectRace would then throw
        /// on races.Count.
        /// </summary>
        public static List<Race> races;

        /// <summary>
        /// Finds a race by exact name with a linear scan. string.Equals(string) is ordinal and
        /// case-sensitive, so "human" does not match "Human". A null name never matches. Every miss
        /// is reported through Globals.ERROR and returns null, so callers must check the result
        /// before using it.
        /// </summary>
        public static Race SelectRace(string name)
        {
            for (int i = 0; i < races.Count; i++)
            {
                if (races[i].name.Equals(name))
                {
                    return races[i];
                }
            }

            // Reached only after every entry has been compared. The null returned next is the
            // failure signal to the caller.
            Globals.ERROR("Failed to find class: " + name);
            return null;
        }

        /// <summary>
        /// Finds a race by the integer value of its PlayerRace type. The value is matched against
        /// each entry's enum, not against a position in the list, so idx 3 finds whichever race's
        /// type casts to 3, wherever it sits in races.
        /// </summary>
        public static Race SelectRace(int idx)
        {
            for (int i = 0; i < races.Count; i++)
            {
                // Casting the stored enum to int lets any int be compared. An idx that matches no
                // entry's type falls through to the error path below.
                if ((int)races[i].type == idx)
                {
                    return races[i];
                }
            }

            // Reports the miss the same way as the name lookup, with the number in the message,
            // and the caller again receives null.
            Globals.ERROR("Failed to find class: " + idx);
            return null;
        }

        /// <summary>
        /// Rebuilds the race table from scratch. Each block below creates a Race, fills its display
        /// fields, assigns apply_function and appends it, so the list order is the order of the
        /// blocks. Nothing here calls apply_function; the delegates run only when a caller invokes
        /// them with a Player.
        /// </summary>
        public static void RaceListInit()
        {
            // A new list replaces any earlier one, so calling RaceListInit again drops the
            // previous Race objects instead of appending duplicates. Anyone still holding an old
            // Race reference keeps the old object.
            races = new List<Race>();

            Race human = new Race();
            // The name lookup compares against this exact string, so callers must pass it with the
            // same spelling and case.
            human.name = "Human";
            // The int lookup casts this value to int and compares it with its argument.
            human.type = PlayerRace.Human;
            // The icon field copies whatever DataLoader.race_human refers to at this moment.
            // DataLoader's race icons therefore need to be loaded before this method runs, because
            // reassigning the DataLoader field afterwards does not update the race.
            human.icon = DataLoader.race_human;
            human.lore = "Humans are a relatively new race to the world. They have proven themselves very industrious and adaptable through time. As a surprisingly versatile race, they have become skilled at just about everything. They can run, they can jump, they can fish, they can bake, they can arm wrestle.";
            human.benefit_title = "Absolute Normalcy";
            // ColorText wraps only the number in a color constant, green for a gain and red for a
            // loss in these strings. The plain words are concatenated around it.
            human.benefits = UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+5%") + " to all stats";
            // Adds 0.05 to stats where a larger value helps and subtracts 0.05 where a smaller one
            // helps (cooldowns and damage taken), so every change favors the player. For example,
            // a multiplier at 1.0 would end at 1.05 or 0.95.
            human.apply_function = delegate(Player p)
            {
                // race_applied makes the stat edits one-shot: the first guarded call sets it, and
                // later calls return at once, so repeated calls do not keep stacking +0.05. The
                // flag is shared by all races, so once any guarded race has run on a player,
                // another guarded race's edits would be skipped as well.
                if (p.race_applied) return;
                p.race_applied = true;
                p.base_bullet_density += 0.05f;
                p.base_bullet_duration += 0.05f;
                p.base_bullet_size += 0.05f;
                p.base_bullet_speed += 0.05f;
                p.base_cooldown -= 0.05f;
                p.base_damage_input -= 0.05f;
                p.base_damage_output += 0.05f;
                p.base_density_multiplier += 0.05f;
                p.base_global_cooldown -= 0.05f;
                // max_hp is assigned rather than increased, so it ends at 105 whatever it was
                // before. current_hp is then refilled to match, which also heals any damage
                // already taken.
                p.max_hp = 105f;
                p.current_hp = p.max_hp;
                p.base_move_speed_multiplier += 0.05f;
                p.base_crit_damage_output += 0.05f;
                p.base_crit_damage_input -= 0.05f;
            };
            races.Add(human);

            Race elf = new Race();
            elf.name = "Elf";
            elf.type = PlayerRace.Elf;
            elf.icon = DataLoader.race_elf;
            elf.lore = "Elves very mystical and very studious. They like books and trees and anything green. An elf is often studying, or playing around in the woods. Mostly studying. Elves read a lot, and are generally the wisest race around. This, however, leaves them less ready for action.";
            elf.benefit_title = "Study Buddy";
            // Lines inside benefits are separated with Environment.NewLine, so the break uses the
            // platform's newline sequence.
            elf.benefits = UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+2") + " to all rune levels" + Environment.NewLine + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "-2%") + " to all stats";
            // Mirrors the human changes with the signs flipped and a 0.02 step, so each stat moves
            // 2% against the player. Unlike the human block, it leaves both crit fields untouched.
            elf.apply_function = delegate(Player p)
            {
                if (p.race_applied) return;
                // Checks and sets the same race_applied flag the human block uses.
                p.race_applied = true;
                p.base_bullet_density -= 0.02f;
                p.base_bullet_duration -= 0.02f;
                p.base_bullet_size -= 0.02f;
                p.base_bullet_speed -= 0.02f;
                p.base_cooldown += 0.02f;
                p.base_damage_input += 0.02f;
                p.base_damage_output -= 0.02f;
                p.base_density_multiplier -= 0.02f;
                p.base_global_cooldown += 0.02f;
                // Again an absolute value: max_hp becomes 98 and current_hp is refilled to it.
                p.max_hp = 98f;
                p.current_hp = p.max_hp;
                p.base_move_speed_multiplier -= 0.02f;
                // Replaces the rune_levels array outright with ten entries of 2 rather than adding
                // 2 to existing levels. Any earlier levels are lost, and code that indexes
                // rune_levels sees exactly ten slots after this runs.
                p.rune_levels = new int[] { 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };
            };
            races.Add(elf);

            Race orc = new Race();
            orc.name = "Orc";
            orc.type = PlayerRace.Orc;
            orc.icon = DataLoader.race_orc;
            orc.lore = "The way to an orc's heart is through his fist, as it pounds in somebody's skull. Orcs are a vicious, mean, and hot tempered kind. Getting in their way usually causes trouble. They love to fight, and they are good at it. Don't you dare hit an orc unless you want to get hit back, and hard.";
            orc.benefit_title = "Green Fury";
            orc.benefits = "Damage is increased by " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+2%") + " for every " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "1") + " life missing. Bonus caps out at " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+50%") + " damage.";
            // Unlike the human and elf delegates, this one has no race_applied guard. Every call
            // builds a new Race_Orc_Buff for p and passes it to ApplyBuffSimple. The golem, demon,
            // genie and the later buff-only races follow the same pattern.
            orc.apply_function = delegate(Player p)
            {
                // The buff receives p in its constructor, so each instance is tied to the one
                // player it was made for.
                Race_Orc_Buff orc_buff = new Race_Orc_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple( p, orc_buff);
            };
            races.Add(orc);

            Race golem = new Race();
            golem.name = "Golem";
            golem.type = PlayerRace.Golem;
            golem.icon = DataLoader.race_golem;
            golem.lore = "Hard as rock, solid as stone, and tough as a boulder, golems are sturdy. Hitting a golem is like hitting a wall. Golems are walls with feet, essentially. They don't do much but stand around. Occasionally a golem will roll down a mountain for fun. Not much fun.";
            golem.benefit_title = "Sturdy Stone Skin";
            golem.benefits = "Defense is increased by " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+5%") + " per second. Defense caps out at " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+30%") + ". Taking damage will reset the defense bonus.";
            golem.apply_function = delegate(Player p)
            {
                Race_Golem_Buff buff = new Race_Golem_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
            };
            races.Add(golem);

            Race demon = new Race();
            demon.name = "Demon";
            demon.type = PlayerRace.Demon;
            demon.icon = DataLoader.race_demon;
            demon.lore = "Demons are mean. They like fire and they like to torture people. Don't tempt a demon or it will take advantage it and annoy you a lot. ";
            demon.benefit_title = "Demonic Charge";
            demon.benefits = "Bullet speed and bullet size are increased by " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+12.5%") + " per second. Buffs caps out at " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+50%") + ". Shooting a spell will reset the bonuses.";
            demon.apply_function = delegate(Player p) 
            {
                Race_Demon_Buff buff = new Race_Demon_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
            };
            races.Add(demon);

            Race dryad = new Race();
            dryad.name = "Dryad";
            dryad.type = PlayerRace.Dryad;
            dryad.icon = DataLoader.race_dryad;
            dryad.lore = "Dryad's are nature creatures. They in touch with nature, often getting blessings from the trees. Many mysical powers of the trees are conveyed through dryads, as they are often vessel's for the nature's will. Because of this, nature watched after its attendants.";
            dryad.benefit_title = "Nature's Caress";
            dryad.benefits = UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "80%") + " of all damage taken is healed over " +UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "30") + " seconds." + Environment.NewLine + "Damage taken increased by " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "200%" );
            // Combines both patterns: the buff is built and applied on every call, but the
            // damage_input increase sits behind the guard and happens only once.
            dryad.apply_function = delegate(Player p)
            {
                // Because this comes before the race_applied check, the buff is still applied on
                // calls that return early and skip the stat edit.
                Race_Dryad_Buff buff = new Race_Dryad_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
                if (p.race_applied) return;
                p.race_applied = true;
                // Adds 2.0 to the damage-taken multiplier. A value of 1.0 becomes 3.0, which is
                // the red "200%" increase the benefits text shows.
                p.base_damage_input += 2f;
            };
            races.Add(dryad);

            Race genie = new Race();
            genie.name = "Genie";
            genie.type = PlayerRace.Genie;
            genie.icon = DataLoader.race_genie;
            genie.lore = "This race doesn't always come out of lanterns or bottles. Sometimes genies come out of pots, shoes, or even old boxes of crackers. One thing is the same with every genie, however; they cast wishes. Typically they wish upon themselves. Greedy punks.";
            genie.benefit_title = "Granting Wishes";
            genie.benefits = "Get a random buff every time you take damage. Buff strength is based off the amount of damage taken, and lasts for " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "10") + " seconds.";
            genie.apply_function = delegate(Player p)
            {
                Race_Genie_Buff buff = new Race_Genie_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
            };
            races.Add(genie);

            Race centaur = new Race();
            centaur.name = "Centaur";
            centaur.type = PlayerRace.Centaur;
            centaur.icon = DataLoader.race_centaur;
            centaur.lore = "Centaurs are big horse people that can run fast and are naturally very healthy. They have lots of fortitude and make the most out of the strength that they have.";
            centaur.benefit_title = "Healthy Horsey";
            centaur.benefits = "Picking up healthpacks gives up to " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+11%") + " move speed, " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+15%") + " defense, and " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+60%") + " bullet density each. As damage is taken the benefits drop to " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "0%") + "." + Environment.NewLine + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "-40%") + " Bullet Density" + Environment.NewLine + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "-10%") + " Movement Speed" + Environment.NewLine + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "-10%") + " Defense";
            // The delegate is assigned but has an empty body, so calling it leaves the player
            // unchanged. Because it is assigned, apply_function is still not null for this race.
            centaur.apply_function = delegate(Player p)
            {

            };
            races.Add(centaur);

            Race efreet = new Race();
            efreet.name = "Efreet";
            efreet.type = PlayerRace.Efreet;
            efreet.icon = DataLoader.race_efreet;
            efreet.lore = "From the molten volcanoes of the far lands, the efreet are a unique kind. It is said that when an efreet dies, the heat in his inner core is lost forever. Efreets keep the world from falling into ice age.";
            // The title and the benefits are set by two statements sharing one line. The
            // floor-based damage appears only in the display text here.
            efreet.benefit_title = "Flaming Touch"; efreet.benefits = "Touching an enemy lights them on fire, taking " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "4") + " damage plus " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "1") + " for each floor discovered. Damage is non-stacking and dealt over " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "3") + " seconds." + Environment.NewLine + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "-10%") + " damage dealt";
            efreet.apply_function = delegate(Player p)
            {
                // Same order as the dryad: the buff is applied on every call, and then comes the
                // guarded flat change.
                Race_Efreet_Buff buff = new Race_Efreet_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
                if (p.race_applied) return;
                p.race_applied = true;
                // A damage-output multiplier of 1.0 drops to 0.9, matching the red "-10% damage
                // dealt" in the benefits text.
                p.base_damage_output -= 0.1f;
            };
            races.Add(efreet);

            Race shade = new Race();
            shade.name = "Shade";
            shade.type = PlayerRace.Shade;
            shade.icon = DataLoader.race_shade;
            shade.lore = "Shades are dark evil bitter spirits. They expend all their energy causing havoc in the world. Poking chickens, exploding crops, and flipping tables. People are not always sure what is causing bad things to happen to them. Usually it is a shade.";
            shade.benefit_title = "Shade's Wrath";
            shade.benefits = "Every " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "0.15") + " seconds, shoots a bullet in a random direction that does " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "2") + " damage plus " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "0.25") + " damage per floor discovered.";
            shade.apply_function = delegate(Player p)
            {
                Race_Shade_Buff buff = new Race_Shade_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
            };
            races.Add(shade);

            Race wisp = new Race();
            wisp.name = "Wisp";
            wisp.type = PlayerRace.Wisp;
            wisp.icon = DataLoader.race_wisp;
            wisp.lore = "Wisps aren't really people, but are energies that are remnants of powerful magics. The energy combines and forms a sentient bieng that begins to live on its own. Wisps are typically very jovial.";
            wisp.benefit_title = "Wispy Delights";
            wisp.benefits = "Non-spell pickups are drawn towards the player" + Environment.NewLine + "Healthpacks return " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "3 less" ) + " life" + Environment.NewLine + "Dropped runes always have " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "2") + " mods with doubled strength";
            // Empty like the centaur's delegate, so calling it changes nothing on the player, but
            // apply_function is still non-null.
            wisp.apply_function = delegate(Player p)
            {

            };
            races.Add(wisp);

            Race spirit = new Race();
            spirit.name = "Spirit";
            spirit.type = PlayerRace.Spirit;
            spirit.icon = DataLoader.race_spirit;
            spirit.lore = "Spirits are lost beings between the realm of the living and the not-so-living. They float around eternally seeking a place to settle. The curse of the spirit is that they will never find what they are looking for, and are cursed to wander forever.";
            spirit.benefit_title = "Spirit Swiftness";
            spirit.benefits = "Every spell cast gathers energy. After 10 seconds worth of cooldowns have been gathered, gain " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "phased") + " for " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "1.5") + " seconds.";
            spirit.apply_function = delegate(Player p)
            {
                Race_Spirit_Buff buff = new Race_Spirit_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
            };
            races.Add(spirit);

            Race dwarf = new Race();
            dwarf.name = "Dwarf";
            dwarf.type = PlayerRace.Dwarf;
            dwarf.icon = DataLoader.race_dwarf;
            dwarf.lore = "Dwarves are short and party animals. They don't like being far away because they are so short and cannot see what is going on. They prefer to be up close where they can get in someone's face. They are boisterous and drunk. They also mine sometimes.";
            dwarf.benefit_title = "Stout Fighter";
            dwarf.benefits = "Damage increased by up to " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+40%") + " when near an enemy. This bonus is reduced to up to " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "-70%") + " when far from an enemy.";
            dwarf.apply_function = delegate(Player p)
            {
                Race_Dwarf_Buff buff = new Race_Dwarf_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
            };
            races.Add(dwarf);

            Race gnome = new Race();
            gnome.name = "Gnome";
            gnome.type = PlayerRace.Gnome;
            gnome.icon = DataLoader.race_gnome;
            gnome.lore = "Gnomes are interesting little fellows. They are quite shy, and prefer to be left alone to their studies. They mainly study to find out to what is on their mind.";
            // The title and the benefits again share one line, and the benefits text describes
            // per-room changes that this delegate leaves to the buff object.
            gnome.benefit_title = "Alchemizing"; gnome.benefits = "Up to " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+30%") + " to a random stat or +3 to all rune levels" + Environment.NewLine + "Up to " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "-10%") + " to a different random stat or -1 to all rune levels" + Environment.NewLine + "These stats change every room";
            gnome.apply_function = delegate(Player p)
            {
                Race_Gnome_Buff buff = new Race_Gnome_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
            };
            races.Add(gnome);

            Race vampire = new Race();
            vampire.name = "Vampire";
            vampire.type = PlayerRace.Vampire;
            vampire.icon = DataLoader.race_vampire;
            vampire.lore = "Vampires don't like the sun, or taking any damage from crits. They have great defense against it in the right conditions, but other conditions leave them them prone to it.";
            vampire.benefit_title = "The Thirst";
            vampire.benefits = "Exploring new rooms modifies your defense, bullet speed, movement speed, and crit damage, increasing them up to " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "+54%") + ", but lowering them as low as " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "-18%");
            vampire.apply_function = delegate(Player p) 
            {
                Race_Vampire_Buff buff = new Race_Vampire_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
            };
            races.Add(vampire);

            Race chimera = new Race();
            chimera.name = "Chimera";
            chimera.type = PlayerRace.Chimera;
            chimera.icon = DataLoader.race_chimera;
            chimera.lore = "Chimeras are two headed monsters. One head does one thing, the other head does another. Both heads can cause some serious pain, especially if they are deciding what to order off the local Thai food menu.";
            chimera.benefit_title = "Twin Cast";
            chimera.benefits = UberLibrary.uber_Misc.ColorText( Constants.COLORTEXT_NUMBER_GREEN, "7%" ) + " chance per spell cast to cast a copy of the spell. The bonus cast triggers unique effects seperately from the original spell.";
            chimera.apply_function = delegate(Player p)
            {
                Race_Chimera_Buff buff = new Race_Chimera_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
            };
            races.Add(chimera);

            Race goblin = new Race();
            goblin.name = "Goblin";
            goblin.type = PlayerRace.Goblin;
            goblin.icon = DataLoader.race_goblin;
            goblin.lore = "Goblins are small and tricky. Do not mistake them for gremlins. Goblins are very different from gremlins. They are also different from hobgoblins. Also, do not confuse goblins with hobgremlins.";
            goblin.benefit_title = "Sneaky Annoyance";
            goblin.benefits = "For each nearby enemy, gather energy. When enough energy is gotten, all nearby enemies are slowed by " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "-10%") + " stacking for 5 seconds.";
            goblin.apply_function = delegate(Player p)
            {
                Race_Goblin_Buff buff = new Race_Goblin_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
            };
            races.Add(goblin);

            Race fairy = new Race();
            fairy.name = "Fairy";
            fairy.type = PlayerRace.Fairy;
            fairy.icon = DataLoader.race_fairy;
            // This block sets benefits before lore. The fields are independent, so the order of
            // these assignments has no effect.
            fairy.benefit_title = "Wimpy Fairy Fighter";
            fairy.benefits = "Cooldown of all non-damaging spells reduced by " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "-20%" );
            fairy.lore = "Hehehe. Hehe!" + Environment.NewLine + Environment.NewLine + "Hehe!!" + Environment.NewLine + Environment.NewLine + "Hehehe! Fairy!";
            fairy.apply_function = delegate(Player p)
            {
                Race_Fairy_Buff buff =new Race_Fairy_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
            };
            races.Add(fairy);

            Race serpentfolk = new Race();
            serpentfolk.name = "Serpentfolk";
            serpentfolk.type = PlayerRace.Serpentfolk;
            serpentfolk.icon = DataLoader.race_serpentfolk;
            serpentfolk.lore = "Serpents are the most cunning creatures of the depths. They are blue and scaly and slither. Using the underwater currents as roads, they can travel great distances real fast. Underwater highways. Underwater zooming.";
            serpentfolk.benefit_title = "Cunning of the Depths";
            serpentfolk.benefits = "Every non-crit increases crit damage by " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_GREEN, "2%" ) + " and crit chance by " + UberLibrary.uber_Misc.ColorText( Constants.COLORTEXT_NUMBER_GREEN , "1%" ) + ". Every crit reduces damage by " + UberLibrary.uber_Misc.ColorText(Constants.COLORTEXT_NUMBER_RED, "10%") + ". Each effect causes the other to reset its bonuses.";
            // The only delegate in this table that also calls p.RecalculateStats, and it does so
            // after the buff has been handed to ApplyBuffSimple. Like the other buff-only races,
            // it has no race_applied guard, so each call repeats both steps.
            serpentfolk.apply_function = delegate(Player p)
            {
                Race_Serpentfolk_Buff buff = new Race_Serpentfolk_Buff(p);
                UberLibrary.uber_Misc.ApplyBuffSimple(p, buff);
                p.RecalculateStats();
            };
            // The last append. Lookups by name or by type can reach the entries only after
            // RaceListInit has got this far.
            races.Add(serpentfolk);
        }

    }
}
