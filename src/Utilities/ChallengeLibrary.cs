/*
 * Holds a fixed table of game challenges indexed by id, fills it with default entries, and answers
 * progress queries over it. ChallengeLibraryInit must run first: it sizes the shared challenges
 * list to 500 null slots and then calls ChallengeLibraryDefaults, which writes each Challenge into
 * the slot matching its challenge_id. UnlockChallenge, CountCompleted and CountTotal then read or
 * change that same shared list, treating null slots as undefined challenges. Each entry carries a
 * begin_function delegate that, when invoked with a ScreenManager, starts that challenge's screen
 * through LoadingScreen.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Runers.ScreenSystem;


namespace Runers.Utilities
{
    static class ChallengeLibrary
    {
        /// <summary>
        /// Signature every challenge start routine must match; the anonymous methods assigned in
        /// ChallengeLibraryDefaults take the ScreenManager and pass it on to LoadingScreen.Load.
        /// </summary>
        public delegate void begin_function(ScreenManager sm);
        /// <summary>
        /// Shared by every method here and null until ChallengeLibraryInit runs. The position in
        /// the list is the challenge id, so a null entry means no challenge is defined for that id,
        /// and gaps between ids are allowed.
        /// </summary>
        public static List<Challenge> challenges;


        public static void ChallengeLibraryInit()
        {
            // Capacity alone does not let the indexer write to a slot, so the loop below adds 500
            // nulls to make Count 500; without them, challenges[c.challenge_id] = c in the
            // defaults would throw ArgumentOutOfRangeException.
            challenges = new List<Challenge>(500);
            for (int i = 0; i < 500; i++)
            {
                challenges.Add(null);
            }

            // Defaults go in only after the slots exist; calling Init again replaces the whole
            // list and resets every challenge's progress to its default.
            ChallengeLibraryDefaults();
        }

        /// <summary>
        /// Unlocks a challenge that is still locked; an id with no challenge defined is skipped.
        /// </summary>
        public static void UnlockChallenge(Enums.MasterChallengeList id)
        {
            // The enum value is used directly as a list index, so any id that casts to a value
            // outside 0 to 499 throws ArgumentOutOfRangeException instead of being skipped.
            Challenge c = challenges[(int)id];
            // Completed and already unlocked challenges are left as they are, so unlocking twice
            // has no extra effect and never lowers progress.
            if (c != null && c.progress == Progress.Locked)
                c.progress = Progress.Unlocked;
        }

        /// <summary>
        /// Passing -1 counts completed challenges of every category; any other value is compared
        /// with the challenge's category cast to int.
        /// </summary>
        public static int CountCompleted(int challenge_type)
        {
            int num = 0;
            for (int i = 0; i < challenges.Count; i++)
            {
                // The null check comes first so undefined slots are skipped before progress is
                // read.
                if(challenges[i] != null && challenges[i].progress == Progress.Completed)
                    if (challenge_type == -1 || (int)challenges[i].category == challenge_type)
                    {
                        num++;
                    }
            }

            return num;
        }

        /// <summary>
        /// Uses the same category filter as CountCompleted, without the progress test. With the
        /// defaults, CountTotal(-1) returns 8, and CountTotal((int)ChallengeType.Health) returns 3,
        /// from ids 2, 3 and 4.
        /// </summary>
        public static int CountTotal(int challenge_type)
        {
            int num = 0;
            for (int i = 0; i < challenges.Count; i++)
            {
                if (challenges[i] != null)
                    if (challenge_type == -1 || (int)challenges[i].category == challenge_type)
                    {
                        num++;
                    }
            }

            return num;
        }

        /// <summary>
        /// Needs challenges already filled with 500 slots by ChallengeLibraryInit, or the first
        /// store fails. Each block assigns a fresh Challenge to c before setting its fields, so the
        /// object stored in the previous slot is untouched; setting fields on c without a new
        /// instance would overwrite the earlier entry. The first challenge of each category starts
        /// Unlocked and the rest Locked, except the single boss entry, which starts Locked.
        /// </summary>
        public static void ChallengeLibraryDefaults()
        {
            #region Speed Challenges
            Challenge c = new Challenge();
            c.progress = Progress.Unlocked;
            c.title = "Rat Blaster";
            c.description = "These rats are rigged to explode. You must kill them quickly! If you don't kill these 10 rats in 10 seconds I don't know what's gonna happen.";
            c.icon = DataLoader.class_mummy;
            c.category = ChallengeType.Speed;
            // The screen objects are constructed inside the delegate body, so each call builds a
            // new challenge screen instead of reusing one.
            c.begin_function = delegate(ScreenManager sm) {
                LoadingScreen.Load(sm, true, "Loading challenge...", new BackgroundScreen(), new ChallengeSpeed1());
            };
            c.custom_loadout = false;

            c.challenge_id = 0;
            // The id doubles as the slot index: a repeated id silently replaces the earlier
            // challenge, and an id of 500 or more throws.
            challenges[c.challenge_id] = c;

            c = new Challenge();
            c.progress = Progress.Locked;
            c.title = "City of Gold";
            c.description = "There isn't really a city of gold, but there are more rats to kill. You now need to kill 15 rats in 11 seconds. I didn't think you could do the last one but you really surprised me.";
            c.icon = DataLoader.class_necromancer;
            c.category = ChallengeType.Speed;
            c.begin_function = delegate(ScreenManager sm) {
                LoadingScreen.Load(sm, true, "Loading challenge...", new BackgroundScreen(), new ChallengeSpeed2());
            };
            c.custom_loadout = false;

            c.challenge_id = 1;
            challenges[c.challenge_id] = c;

            #endregion

            #region Health Challenges

            c = new Challenge();
            c.progress = Progress.Unlocked;
            c.title = "Panic!";
            c.description = "You must avoid the 20 rats for 20 seconds. That is 1 second per rat. If you think about it like that then it isn't so bad. Wait... yes it is.";
            c.icon = DataLoader.rune_light;
            c.category = ChallengeType.Health;
            c.begin_function = delegate(ScreenManager sm) {
                LoadingScreen.Load(sm, true, "Loading challenge...", new BackgroundScreen(), new ChallengeHealth1());
            };
            c.custom_loadout = false;

            c.challenge_id = 2;
            challenges[c.challenge_id] = c;

            c = new Challenge();
            c.progress = Progress.Locked;
            c.title = "Super Rat Problem";
            c.description = "Suddenly theres 60 rats to avoid, still only for 20 seconds. Nobody knows where the rats came from or how to get rid of them. It has really began to be a problem.";
            c.icon = DataLoader.spell_icon_magicmissile;
            c.category = ChallengeType.Health;
            c.begin_function = delegate(ScreenManager sm) {
                LoadingScreen.Load(sm, true, "Loading challenge...", new BackgroundScreen(), new ChallengeHealth2());
            };
            c.custom_loadout = false;

            c.challenge_id = 3;
            challenges[c.challenge_id] = c;

            c = new Challenge();
            c.progress = Progress.Locked;
            c.title = "Winged Rats";
            c.description = "They're called bats. And for 20 seconds you must avoid 10 of them. They flap around and get in your hair. Sometimes you wish you were in a bubble of happiness, but you're not. They were probably sent by Batman.";
            c.icon = DataLoader.stairs;
            c.category = ChallengeType.Health;
            c.begin_function = delegate(ScreenManager sm) {
                LoadingScreen.Load(sm, true, "Loading challenge...", new BackgroundScreen(), new ChallengeHealth3());
            };
            c.custom_loadout = false;

            c.challenge_id = 4;
            challenges[c.challenge_id] = c;

            #endregion

            #region Spell Challenges


            c = new Challenge();
            c.progress = Progress.Unlocked;
            c.title = "Pusher";
            c.description = "Rats are arranged in a precarious way. There are some nearby pits of magma and you must knock the rats in to the magma with only 6 shots. Don't get hurt or you lose!";
            c.icon = DataLoader.spell_icon_pusher;
            c.category = ChallengeType.Spell;
            c.begin_function = delegate(ScreenManager sm) {
                LoadingScreen.Load(sm, true, "Loading challenge...", new BackgroundScreen(), new ChallengeSpell10());
            };
            c.custom_loadout = false;

            c.challenge_id = 5;
            challenges[c.challenge_id] = c;

            #endregion

            #region Accuracy Challenges

            c = new Challenge();
            c.progress = Progress.Unlocked;
            c.title = "Don't miss a lot";
            c.description = "You must kill 5 bats with earth spike and maintain at least a 50% accuracy. This challenge was created just to give you grief. It worked. \\o/";
            c.icon = DataLoader.spell_icon_spark;
            c.category = ChallengeType.Accuracy;
            c.begin_function = delegate(ScreenManager sm) {
                LoadingScreen.Load(sm, true, "Loading challenge...", new BackgroundScreen(), new ChallengeAccuracy1());
            };
            c.custom_loadout = false;

            c.challenge_id = 6;
            challenges[c.challenge_id] = c;

            #endregion

            #region Boss Forms

            c = new Challenge();
            c.progress = Progress.Locked;
            c.title = "Speed Boss Battle Royale!!";
            c.description = "Phase 1: Don't get hit. Phase 2: Get at least 30 bats to be on the battlefield at one time. Phase 3: Don't get hit by the flame maze. Oh, and survive the battle too.";
            c.icon = DataLoader.UI_boss_health_backer;
            c.category = ChallengeType.Boss;
            c.begin_function = delegate(ScreenManager sm) {
                LoadingScreen.Load(sm, true, "Loading challenge...", new BackgroundScreen(), new ChallengeBoss1());
            };
            // This is the only entry here with custom_loadout set to true; num_spells_allowed is
            // 2, set against the 8 spell ids added to spells_available below.
            c.custom_loadout = true;
            c.num_spells_allowed = 2;
            c.spells_available.Add(SpellID.IceNova);
            c.spells_available.Add(SpellID.EarthWall);
            c.spells_available.Add(SpellID.IceShield);
            c.spells_available.Add(SpellID.SupportStaffBoost);
            c.spells_available.Add(SpellID.ManaBoost);
            c.spells_available.Add(SpellID.ParryStaffBoost);
            c.spells_available.Add(SpellID.ManaBoost2);
            c.spells_available.Add(SpellID.Purgeme);

            c.challenge_id = 7;
            challenges[c.challenge_id] = c;


            #endregion
        }
     }
}
