/*
 * Holds the table of playable classes and the lookups that map a class to its display data and its
 * class spell. ClassListInit must run before any lookup; it builds a new list of 36 entries in a
 * fixed order and copies icon references from DataLoader as they stand at that moment. Both
 * SelectClass overloads search the list one entry at a time, by exact name or by the numeric
 * PlayerClass value, and report a miss through Globals.ERROR before returning null. GetClassSpell
 * instead indexes the list by position, then uses the entry's spell_data_id to pick a prototype
 * from MasterSpellObject.master_spell_list and asks it for an instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;

namespace Runers.Utilities
{
    /// <summary>
    /// Plain data record for one class. name is the key for SelectClass(string), type is the key
    /// for SelectClass(int), and spell_data_id is an index into
    /// MasterSpellObject.master_spell_list.
    /// </summary>
    public class Class
    {
        public string name;
        public PlayerClass type;
        public Texture2D icon;
        public string lore;
        public string benefit_title;
        public string benefits;
        public int spell_data_id;
    }

    static class ClassLibrary
    {
        /// <summary>
        /// Null until ClassListInit runs. Every lookup below dereferences it, so calling any of
        /// them earlier throws NullReferenceException.
        /// </summary>
        public static List<Class> classes;

        /// <summary>
        /// Returns the first entry whose name matches. string.Equals here is ordinal and
        /// case-sensitive, so "cultist of khanesh" misses while "Cultist Of Khanesh" hits. A miss
        /// logs through Globals.ERROR and returns null, so callers must check the result.
        /// </summary>
        public static Class SelectClass(string name)
        {
            for (int i = 0; i < ClassLibrary.classes.Count; i++)
            {
                if (ClassLibrary.classes[i].name.Equals(name))
                {
                    return ClassLibrary.classes[i];
                }
            }
            // Reached when nothing matches, including for an empty list or a null name. A null
            // name never equals a stored name, so the loop runs out and the message ends right
            // after the prefix.
            Globals.ERROR("Failed to find class: "+name);
            return null;
        }

        /// <summary>
        /// Compares each entry's enum value, not its list position, so it finds the right entry
        /// even when list order and enum order differ. For example, an idx equal to
        /// (int)PlayerClass.Bard returns the Bard entry wherever it sits. Unknown values log
        /// through Globals.ERROR and return null.
        /// </summary>
        public static Class SelectClass(int idx)
        {
            for (int i = 0; i < ClassLibrary.classes.Count; i++)
            {
                if ((int)ClassLibrary.classes[i].type==idx)
                {
                    return ClassLibrary.classes[i];
                }
            }
            Globals.ERROR("Failed to find class: " + idx);
            return null;
        }

        /// <summary>
        /// Replaces the whole list, so calling this again discards the earlier entries and any
        /// changes made to them. The 36 spell_data_id values below cover 0 to 35, each used exactly
        /// once, so master_spell_list needs at least 36 entries for GetClassSpell to reach every
        /// class spell.
        /// </summary>
        public static void ClassListInit()
        {
            ClassLibrary.classes = new List<Class>();

            // c is reused as a cursor, but each block starts with new Class(). Without that line,
            // every list slot would hold the same object and each block would overwrite the one
            // before it.
            Class c = new Class();
            c.name = "Duelist";
            c.type = PlayerClass.Duelist;
            // Icons are read from DataLoader fields at this point, so the textures must already be
            // loaded. A field that is still null here stays null in the entry.
            c.icon = DataLoader.class_fighter_duelist;
            c.lore = "Duels a lot and wins occasionally";
            c.benefit_title = "Bladestorm";
            c.benefits = "Charge swinging, doing aoe damage to nearby enemies for a few seconds";
            // Ids do not follow list order. Duelist is first in the list but uses spell 26, while
            // Hitman, tenth in the list, uses spell 0.
            c.spell_data_id = 26;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Barbarian";
            c.type = PlayerClass.Barbarian;
            c.icon = DataLoader.class_fighter_barbarian;
            c.lore = "Is not an actual bull.";
            c.benefit_title = "Bull Rush";
            c.benefits = "Charge wildly for 5 seconds, causing damage to enemies you touch";
            c.spell_data_id = 25;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Soldier";
            c.type = PlayerClass.Soldier;
            c.icon = DataLoader.class_fighter_soldier;
            c.lore = "Trained and joined the ranks. Now he headbutts like no other.";
            c.benefit_title = "Charge";
            c.benefits = "Charge with great speed, causing large damage to the first enemy you touch";
            c.spell_data_id = 24;
            ClassLibrary.classes.Add(c);
            
            c = new Class();
            c.name = "Swamp Mummy";
            // The enum member name SwampMummy differs from the display name "Swamp Mummy", so name
            // lookups and enum lookups need different keys for the same class.
            c.type = PlayerClass.SwampMummy;
            c.icon = DataLoader.class_mummy;
            c.lore = "All gooey from the swamp.";
            c.benefit_title = "Bandage Block";
            c.benefits = "Blocks all damage for 1 second";
            c.spell_data_id = 9;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Ancient Mummy";
            c.type = PlayerClass.AncientMummy;
            c.icon = DataLoader.class_mummy_ancient;
            c.lore = "All crispy from dehydration";
            c.benefit_title = "Ancient Wrappings";
            // benefits is display text only. Nothing in this file applies the percentages or
            // durations it describes.
            c.benefits = "Each bullet that hits you in 1 second is reduced by 50% and reduces your cd's";
            c.spell_data_id = 10;
            ClassLibrary.classes.Add(c);


            c = new Class();
            c.name = "Martyr";
            c.type = PlayerClass.Martyr;
            c.icon = DataLoader.class_mummy_martyr;
            c.lore = "All damage reflecty from just because.";
            c.benefit_title = "Divine Protection";
            c.benefits = "For 1 second, each source of damage releases aoe damage";
            c.spell_data_id = 11;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Highwayman";
            c.type = PlayerClass.Highwayman;
            c.icon = DataLoader.class_thief_highwayman;
            c.lore = "Highwayman steals highways. How will you drive around now?";
            c.benefit_title = "Distract";
            c.benefits = "Applies a poison to a targeter enemy. The poison does damage over time and slows them by increasing amounts over the duration.";
            c.spell_data_id = 8;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Bard";
            c.type = PlayerClass.Bard;
            c.icon = DataLoader.class_thief_bard;
            c.lore = "Sings a lot. Song looks a lot like white dots.";
            c.benefit_title = "Distracting Melody";
            c.benefits = "Sings a song for a short duration, stunning enemies nearby while the song is in progress.";
            c.spell_data_id = 7;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Cutpurse";
            c.type = PlayerClass.Cutpurse;
            c.icon = DataLoader.class_thief_cutpurse;
            c.lore = "The money is not stolen from the purse. The purse is just cut and the money falls out. HA!";
            c.benefit_title = "Aura Steal";
            c.benefits = "Steals a buff from an enemy and gives it to you with increased duration.";
            c.spell_data_id = 6;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Hitman";
            c.type = PlayerClass.Hitman;
            c.icon = DataLoader.class_assassin_hitman;
            c.lore = "Two for flinching";
            c.benefit_title = "Kill Shot";
            c.benefits = "Next attack does +400% damage";
            // GetClassSpell uses 0 as an ordinary index, so Hitman's spell is the first entry of
            // master_spell_list.
            c.spell_data_id = 0;
            ClassLibrary.classes.Add(c);
            
            c = new Class();
            c.name = "Ghost Assassin";
            c.type = PlayerClass.GhostAssassin;
            c.icon = DataLoader.class_ghost_assassin;
            c.lore = "He is not a ghost, but kills ghosts instead. Duh.";
            c.benefit_title = "Calculated Hits";
            c.benefits = "Next 3 attacks will do +100% damage.";
            c.spell_data_id = 1;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Deific Assassin";
            c.type = PlayerClass.DeificAssassin;
            c.icon = DataLoader.class_assassin_deific;
            c.lore = "Does things. Assassiny things.";
            c.benefit_title = "Deific Strike";
            c.benefits = "Next attack will do +150% damage in an area";
            c.spell_data_id = 2;
            ClassLibrary.classes.Add(c);
            
            
            
            
            
            // The three wizard entries take ids 20, 19 and 18 in list order, descending, while the
            // assassins before them run 0, 1, 2 ascending.
            c = new Class();
            c.name = "Arch Magus";
            c.type = PlayerClass.ArchMagus;
            c.icon = DataLoader.class_wizard_archmagus;
            c.lore = "Archmagus is not an arch. Archway. Archenemy. Hierarchicical.";
            c.benefit_title = "Full Blast";
            c.benefits = "Fire all equipped spells with no cooldown";
            c.spell_data_id = 20;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Wild Magus";
            c.type = PlayerClass.WildMagus;
            c.icon = DataLoader.class_wizard_wildmagus;
            c.lore = "Wile magus, because he is craaaaaazy!";
            c.benefit_title = "Wild Magics";
            c.benefits = "Fires 3 random spells on your bar with a lower cooldown";
            c.spell_data_id = 19;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Rogue Magus";
            c.type = PlayerClass.RogueMagus;
            c.icon = DataLoader.class_wizard_roguemagus;
            c.lore = "Rogue magus. He doesnt do anything anyone tells him to. What a rogue!";
            c.benefit_title = "Double Shot";
            c.benefits = "Fires 2 current spells with no cooldown";
            c.spell_data_id = 18;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Far Seer";
            c.type = PlayerClass.FarSeer;
            c.icon = DataLoader.class_seer;
            c.lore = "Far seer probably uses binoculars. Cheater.";
            c.benefit_title = "Farsighted Tactics";
            c.benefits = "Teleports all players and destructibles to random spots";
            // Far Seer, Visionary and War Diviner take ids 32, 30 and 31, so the id cannot be
            // worked out from list position.
            c.spell_data_id = 32;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Visionary";
            c.type = PlayerClass.Visionary;
            // Icons can be shared. All three seer classes point at the same class_seer texture, so
            // an icon alone does not identify a class.
            c.icon = DataLoader.class_seer;
            c.lore = "Visionary. Like this one idea I had it was really good. Visionary.";
            c.benefit_title = "Visions of Change";
            c.benefits = "Telports all enemies to random spots";
            c.spell_data_id = 30;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "War Diviner";
            c.type = PlayerClass.WarDiviner;
            c.icon = DataLoader.class_seer;
            c.lore = "Doesn't like how the fight is going sometimes so things get messed up cause his mind powers.";
            c.benefit_title = "Reset Battlefield";
            c.benefits = "Teleports everything in the room to a random spot";
            c.spell_data_id = 31;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Pale Lord";
            c.type = PlayerClass.PaleLord;
            c.icon = DataLoader.class_necromancer;
            c.lore = "Could probably use some sun.";
            c.benefit_title = "Skeletal Army";
            c.benefits = "Create a few skeletons that distract enemies, create small bone walls on death.";
            c.spell_data_id = 16;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Corpse Creeper";
            c.type = PlayerClass.CorpseCreeper;
            c.icon = DataLoader.class_necromancer;
            c.lore = "Not the kind of corpse creeper you are thinking of.";
            c.benefit_title = "Rise of the undead";
            c.benefits = "Creates a few zombies that distracts enemies and explodes on death";
            c.spell_data_id = 17;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Spirit Keeper";
            c.type = PlayerClass.SpiritKeeper;
            c.icon = DataLoader.class_necromancer;
            c.lore = "Keeps spirits. The Runers equivelant of a ghostbuster.";
            c.benefit_title = "Release the spirits";
            c.benefits = "Creates a few ghosts that go towards enemies and explode in small poison cloud.";
            c.spell_data_id = 15;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Mystic of the Mountains";
            c.type = PlayerClass.MysticOfTheMountains;
            c.icon = DataLoader.class_mystic;
            c.lore = "Because mountains are soooo mystical.";
            c.benefit_title = "Iron Heart";
            // GetClassSpell reads only id 33 from this entry. No code here reads the +20 or the
            // level-10 limit in this text.
            c.benefits = "Fires the next spell with +20 to all rune levels. This bonus can exceed the normal 10 rune level limit.";
            c.spell_data_id = 33;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Mystic of the Seas";
            c.type = PlayerClass.MysticOfTheSeas;
            c.icon = DataLoader.class_mystic;
            c.lore = "Sea creatures are mystical. Like that one time magikarp finally evolved into gyrados.";
            c.benefit_title = "Savage Seas";
            c.benefits = "Fire next spell with components randomly increased and random debuff applied";
            c.spell_data_id = 34;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Mystic of the Skies";
            c.type = PlayerClass.MysticOfTheSkies;
            c.icon = DataLoader.class_mystic;
            c.lore = "Sky spirit awayyy!!! Goooooo!";
            c.benefit_title = "Air Wrath";
            c.benefits = "Fire next spell with componenets x1.5 and debuff the target with lowered defense.";
            c.spell_data_id = 35;
            ClassLibrary.classes.Add(c);
            
            c = new Class();
            c.name = "Priest of Thoros";
            c.type = PlayerClass.PriestOfThoros;
            c.icon = DataLoader.class_priest;
            c.lore = "Thoros the man. I love that guy.";
            c.benefit_title = "Cleanse";
            c.benefits = "Removes all debuffs from you.";
            c.spell_data_id = 4;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Priest of Khanesh";
            c.type = PlayerClass.PriestOfKhanesh;
            c.icon = DataLoader.class_priest;
            c.lore = "Khanesh stole me money one time. I didn't like that one bit. PRIESTED!";
            c.benefit_title = "Antidote";
            c.benefits = "Removes 1 debuff from you.";
            c.spell_data_id = 3;
            ClassLibrary.classes.Add(c);
            
            c = new Class();
            c.name = "Priest of Lokneish";
            c.type = PlayerClass.PriestOfLokneish;
            c.icon = DataLoader.class_priest;
            c.lore = "From the depts of evil-land, I shall remove your buffs puny wimpling.";
            c.benefit_title = "Purge";
            c.benefits = "Removes one buff from a target enemy.";
            c.spell_data_id = 5;
            ClassLibrary.classes.Add(c);
            

            
            
            
            // The three cultists take ids 12, 14 and 13 in list order, interleaved with neither
            // the priests (4, 3, 5) nor the necromancers (16, 17, 15).
            c = new Class();
            c.name = "Cultist of Prevnick";
            c.type = PlayerClass.CultistOfPrevnick;
            c.icon = DataLoader.class_cultist;
            c.lore = "Prevnick Cage. He is the ROCK!";
            c.benefit_title = "Curse of Prevnick";
            c.benefits = "Curses all enemies in the room for -10% speed, +10% cooldowns for a few seconds";
            c.spell_data_id = 12;
            ClassLibrary.classes.Add(c);

            c = new Class();
            // Note the capital O. SelectClass(string) is case-sensitive, so only "Cultist Of
            // Khanesh" finds this entry. It also differs from "Priest of Khanesh", so names stay
            // unique and first-match lookup is unambiguous.
            c.name = "Cultist Of Khanesh";
            c.type = PlayerClass.CultistOfKhanesh;
            c.icon = DataLoader.class_cultist;
            c.lore = "Cultists don't like people. Meanies.";
            c.benefit_title = "Curse of Khanesh";
            c.benefits = "Curse one enemy on screen for -10% speed, +10% cooldowns";
            c.spell_data_id = 14;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Cultist of Lokneish";
            c.type = PlayerClass.CultistOfLokneish;
            c.icon = DataLoader.class_cultist;
            c.lore = "Curse curse curse curse curse.";
            c.benefit_title = "Curse of Lokneish";
            c.benefits = "Curse all enemies on screen for -30% speed for a few seconds";
            c.spell_data_id = 13;
            ClassLibrary.classes.Add(c);
            
            
            
            

            c = new Class();
            c.name = "Wizard of the Mind";
            c.type = PlayerClass.WizardOfTheMind;
            // class_magician is shared by these three classes, just as class_warlock is shared by
            // the last three.
            c.icon = DataLoader.class_magician;
            c.lore = "Not to be confused with total recall.";
            c.benefit_title = "Rapid Recall";
            c.benefits = "Reduces cooldowns greatly for a few seconds.";
            c.spell_data_id = 27;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Mage of the Fist";
            c.type = PlayerClass.MageOfTheFist;
            c.icon = DataLoader.class_magician;
            c.lore = "Sometimes you decide to be angry. Then you have the will of a warrior and the Mind of Fury.";
            c.benefit_title = "Mind of Fury";
            c.benefits = "Deal greatly increased damage for a short time.";
            c.spell_data_id = 28;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Sorcerer of the Body";
            c.type = PlayerClass.SorcererOfTheBody;
            c.icon = DataLoader.class_magician;
            c.lore = "Ironskin is not as fancy as goldskin. Goldskin gets you robbed though because you are so expensive, so maybe iron is not a bad choice afterall.";
            c.benefit_title = "Ironskin";
            c.benefits = "Take greatly reduced damage for a short time";
            c.spell_data_id = 29;
            ClassLibrary.classes.Add(c);

            

            c = new Class();
            c.name = "Chaotic Warlock";
            c.type = PlayerClass.ChaoticWarlock;
            c.icon = DataLoader.class_warlock;
            c.lore = "Chaos and warlock combined? Oh my.";
            c.benefit_title = "Chaos Blast";
            c.benefits = "Shoot out a bolt that does no damage but has extremely high knockback in a random direction (lower cooldown)";
            c.spell_data_id = 21;
            ClassLibrary.classes.Add(c);
            
            c = new Class();
            c.name = "Warlock of Trials";
            c.type = PlayerClass.WarlockOfTrials;
            c.icon = DataLoader.class_warlock;
            c.lore = "Can you pass the trials? This guy did and he is a champ in my book.";
            c.benefit_title = "Trial Blast";
            c.benefits = "Shoot out a bolt that does no damage but has high knockback with minor slow";
            c.spell_data_id = 22;
            ClassLibrary.classes.Add(c);

            c = new Class();
            c.name = "Demonic Warlock";
            c.type = PlayerClass.DemonicWarlock;
            c.icon = DataLoader.class_warlock;
            c.lore = "Demonic powers, I summon you from the brinks of the firey place.";
            c.benefit_title = "Demon Blast";
            c.benefits = "Shoot out a bolt that does no damage but has extremely high knockback";
            // This is the last of the 36 entries, so valid positions for GetClassSpell run from 0
            // to 35.
            c.spell_data_id = 23;
            ClassLibrary.classes.Add(c);
        }


        /// <summary>
        /// Unlike SelectClass(int), this indexes classes by position, so it returns the intended
        /// class only if each entry's position in ClassListInit equals its PlayerClass numeric
        /// value. A value of 36 or more, or a negative one, throws ArgumentOutOfRangeException. The
        /// chosen entry's spell_data_id then indexes master_spell_list, and that prototype's
        /// CreateInstance receives the player, setup flag and unique id override unchanged.
        /// </summary>
        public static Spell GetClassSpell(PlayerClass player_class, Player p, bool setup, int unique_id_override)
        {
            return MasterSpellObject.master_spell_list[classes[(int)player_class].spell_data_id].CreateInstance(p, setup, unique_id_override);
        }
    }
}
