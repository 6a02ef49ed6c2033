using System.Collections.Generic;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// "Pusher": knock the rats into the magma pits with at most 6 casts of Pusher, taking no
    /// damage.
    /// </summary>
    class ChallengeSpell10 : ChallengeScreen
    {
        const int SHOTS = 6;

        public ChallengeSpell10()
        {
            challenge_id = 5;
            custom_loadout = new List<int>() { (int)Enums.MasterSpellList.Pusher };
        }

        /// <summary>
        /// Three pits, each with a rat beside it.
        /// </summary>
        public override void LoadSubContent()
        {
            for (int i = 0; i < 3; i++)
            {
                Microsoft.Xna.Framework.Vector2 pit = rooms[0].RandomPointInRoomAwayFrom(2.5f, RoomController.MyPlayer().body.Position, 5f);
                SpawnHazard(new Hazard_Firepit_Large(this, pit, -1, null), Camera.ConvertWorldToScreen(pit), 0);
                SpawnEnemy(new Enemy_Rat(this, -1), Camera.ConvertWorldToScreen(pit + new Microsoft.Xna.Framework.Vector2(1.5f, 0f)), 0);
            }
        }

        int Shots
        {
            get { return RoomController.MyPlayer().statistics.GetTotalSpellsFired(); }
        }

        public override bool MidJudge()
        {
            return EnemiesLeft == 0 || PlayerHurt || Shots > SHOTS;
        }

        public override bool FinalJudge()
        {
            return EnemiesLeft == 0 && !PlayerHurt && Shots <= SHOTS;
        }
    }
}
