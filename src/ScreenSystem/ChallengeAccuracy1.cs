using System.Collections.Generic;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// "Don't miss a lot": kill 5 bats with Earth Spike, keeping an accuracy of at least 50%.
    /// </summary>
    class ChallengeAccuracy1 : ChallengeScreen
    {
        public ChallengeAccuracy1()
        {
            challenge_id = 6;
            custom_loadout = new List<int>() { (int)Enums.MasterSpellList.EarthSpike };
        }

        public override void LoadSubContent()
        {
            SpawnEnemies(() => new Enemy_Bat(this, -1), 5);
        }

        public override bool MidJudge()
        {
            return EnemiesLeft == 0;
        }

        public override bool FinalJudge()
        {
            return RoomController.MyPlayer().statistics.accuracy >= 0.5f;
        }
    }
}
