/*
 * Runs a survival challenge against 20 rats with an empty loadout, passed only if the player is
 * never hurt.
 */
using System.Collections.Generic;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// "Panic!": take no damage from 20 rats for 20 seconds, with no spells.
    /// </summary>
    class ChallengeHealth1 : ChallengeScreen
    {
        public ChallengeHealth1()
        {
            challenge_id = 2;
            custom_loadout = new List<int>();
        }

        public override void LoadSubContent()
        {
            SpawnEnemies(() => new Enemy_Rat(this, -1), 20);
        }

        public override bool MidJudge()
        {
            // Ends on the first hit or once 20 seconds pass, so an unhurt player at 20.0 seconds
            // passes FinalJudge.
            return PlayerHurt || Elapsed >= 20f;
        }

        public override bool FinalJudge()
        {
            return !PlayerHurt;
        }
    }
}
