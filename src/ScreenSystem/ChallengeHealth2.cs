using System.Collections.Generic;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// "Super Rat Problem": take no damage from 60 rats for 20 seconds, with no spells.
    /// </summary>
    class ChallengeHealth2 : ChallengeScreen
    {
        public ChallengeHealth2()
        {
            challenge_id = 3;
            custom_loadout = new List<int>();
        }

        public override void LoadSubContent()
        {
            SpawnEnemies(() => new Enemy_Rat(this, -1), 60);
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
