using System.Collections.Generic;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// "Winged Rats": take no damage from 10 bats for 20 seconds, with no spells.
    /// </summary>
    class ChallengeHealth3 : ChallengeScreen
    {
        public ChallengeHealth3()
        {
            challenge_id = 4;
            custom_loadout = new List<int>();
        }

        public override void LoadSubContent()
        {
            SpawnEnemies(() => new Enemy_Bat(this, -1), 10);
        }

        public override bool MidJudge()
        {
            return PlayerHurt || Elapsed >= 20f;
        }

        public override bool FinalJudge()
        {
            return !PlayerHurt;
        }
    }
}
