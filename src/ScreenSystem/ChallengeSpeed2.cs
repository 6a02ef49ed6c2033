/*
 * Runs a timed challenge with fifteen rats and Magic Missile as the only spell, passed by killing
 * every rat within 11 seconds.
 */
using System.Collections.Generic;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// "City of Gold": kill 15 rats within 11 seconds, with Magic Missile.
    /// </summary>
    class ChallengeSpeed2 : ChallengeScreen
    {
        public ChallengeSpeed2()
        {
            challenge_id = 1;
            custom_loadout = new List<int>() { (int)Enums.MasterSpellList.MagicMissile };
        }

        public override void LoadSubContent()
        {
            SpawnEnemies(() => new Enemy_Rat(this, -1), 15);
        }

        public override bool MidJudge()
        {
            return EnemiesLeft == 0 || Elapsed > 11f;
        }

        public override bool FinalJudge()
        {
            // A last kill at 10.9 seconds passes. Past 11 seconds with rats left, MidJudge ends
            // the run and this check then fails.
            return EnemiesLeft == 0 && Elapsed <= 11f;
        }
    }
}
