/*
 * Runs a timed challenge with ten rats and Magic Missile as the only spell, passed by killing
 * every rat within 10 seconds.
 */
using System.Collections.Generic;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// "Rat Blaster": kill 10 rats within 10 seconds, with Magic Missile.
    /// </summary>
    class ChallengeSpeed1 : ChallengeScreen
    {
        public ChallengeSpeed1()
        {
            challenge_id = 0;
            custom_loadout = new List<int>() { (int)Enums.MasterSpellList.MagicMissile };
        }

        public override void LoadSubContent()
        {
            SpawnEnemies(() => new Enemy_Rat(this, -1), 10);
        }

        public override bool MidJudge()
        {
            return EnemiesLeft == 0 || Elapsed > 10f;
        }

        public override bool FinalJudge()
        {
            // A last kill at 9.8 seconds passes. Past 10 seconds with rats left, MidJudge ends the
            // run and this check then fails.
            return EnemiesLeft == 0 && Elapsed <= 10f;
        }
    }
}
