using System.Collections.Generic;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// "Speed Boss Battle Royale": beat the speed boss with the spells picked on the loadout
    /// screen.
    /// </summary>
    class ChallengeBoss1 : ChallengeScreen
    {
        public ChallengeBoss1()
        {
            challenge_id = 7;
        }

        /// <summary>
        /// The loadout screen keeps, for slots 1 to 4, indexes into the challenge's
        /// spells_available (-1 for an empty slot).
        /// </summary>
        public override void LoadContent()
        {
            custom_loadout = new List<int>();
            List<int> picks = ScreenManager.Challenge_Screen.current_loadout;
            for (int i = 1; i < picks.Count; i++)
            {
                if (picks[i] != -1)
                    custom_loadout.Add(ChallengeLibrary.challenges[challenge_id].spells_available[picks[i]]);
            }
            base.LoadContent();
        }

        public override void LoadSubContent()
        {
            rooms[0].boss_dead = false;
            boss_handler = new Enemy_SpeedBossBat_Handler(this);
            rooms[0].boss_handler = boss_handler;
            boss_handler.InitialSpawn(rooms[0]);
            boss_handler.Encounter();
        }

        public override bool MidJudge()
        {
            return rooms[0].boss_dead;
        }

        public override bool FinalJudge()
        {
            return true;
        }
    }
}
