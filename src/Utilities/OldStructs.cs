/*
 * Holds MasterEnemyList_v0, an enum of enemy kinds whose values are the implicit C# ones. The
 * first member is 0 and each following member is one higher, so a member's number depends only on
 * its position. The trailing number comments record some of those positions. Inserting, removing
 * or reordering a member shifts every member after it, changing which member any stored integer
 * maps to. Appending at the end leaves existing numbers as they are.
 */
using UberLibrary;
using Runers;
using Runers.Utilities;
using Runers.Objects.Enemies;
using Runers.Objects;

namespace Runers.Utilities
{
    /// <summary>
    /// Has no members besides the nested enum, which is reached as OldStructs.MasterEnemyList_v0.
    /// </summary>
    class OldStructs
    {
        /// <summary>
        /// No explicit values or underlying type are given, so the enum is int-backed. Blank lines
        /// and comments between members do not affect numbering. Its 197 members run from 0 to 196.
        /// </summary>
        public enum MasterEnemyList_v0
        {
            /// <summary>
            /// TestShroom is 0, which is also the default value of the enum, so an unset field of
            /// this type reads as TestShroom.
            /// </summary>
            TestShroom,
            NoviceLightMage,
            NoviceFireMage,
            NoviceEarthMage,
            NoviceSpeedMage,
            NoviceWaterMage,
            NoviceAirMage,
            NoviceDarkMage,
            NoviceEntropyMage,
            NoviceShockMage,
            NoviceMindMage,

            Rat, //11

            RatNest, //12

            Bat,

            TwinMage,

            GasCloud,

            Imp, //16

            Slime,

            DemoDummy,
            
            /// <summary>
            /// The Journeyman block takes 19 to 28 in the listed order, so JourneymanAirMage is 19
            /// and JourneymanWaterMage is 28.
            /// </summary>
            JourneymanAirMage,
            
            JourneymanDarkMage,
           
            JourneymanEarthMage,
            JourneymanEntropyMage,
            JourneymanFireMage,
            JourneymanLightMage,
            JourneymanMindMage,
            JourneymanShockMage,
            JourneymanSpeedMage,
            JourneymanWaterMage,

            MasterAirMage, //29
            MasterDarkMage,
            MasterEarthMage,
            MasterFireMage,
            MasterLightMage,
            MasterMindMage,
            MasterShockMage,
            MasterSpeedMage,
            MasterWaterMage, //37

            /// <summary>
            /// MasterEntropyMage follows MasterWaterMage instead of sitting beside MasterEarthMage,
            /// which is why it is 38. NoviceEntropyMage likewise sits at 8, after NoviceDarkMage.
            /// </summary>
            MasterEntropyMage, //38

            LightElemental,

            DireRat,

            FireKnight,
            ShockKnight,
            IceKnight,
            Treant,

            HellBat, //45

            RockGolem,

            UnstableVoidling,
            FlameVoidling,
            IceVoidling,

            FireSpirit, //50

            Hunter, //51

            Summoner,

            ShadowAssassin,

            //New AoE Getup

            Stonides, //54

            AcridOoze, //55

            /// <summary>
            /// Crawler is 56, counting on from AcridOoze at 55. The run through SummonZombie ends
            /// at 66, just before SpeedBoss1 at 67.
            /// </summary>
            Crawler,
            MagnetCrawler,
            ShockCrawler,
            DarkCrawler,
            WildTreant,
            Burrower,
            BurrowerScout,
            CrawlerMama,
            Swarmer,
            SummonLightspirit,
            SummonZombie,

            //Boss

            SpeedBoss1, //67
            PhoenixMatriarchMiniPhoenixShort, //68
            PhoenixMatriarchMiniPhoenixMid, //69
            PhoenixMatriarchMiniPhoenixLong, //70
            ManiacalJester,
            Escort,
            PortalDestroyer,
            MagicWisp,
            WispHunter, //75
            /// <summary>
            /// PhoenixMatriarch is 76, one past WispHunter at 75. The AncientLaboratory members
            /// follow at 77 to 81.
            /// </summary>
            PhoenixMatriarch,
            AncientLaboratoryPillar,
            AncientLaboratoryRod,
            AncientLaboratoryGreenDrone,
            AncientLaboratoryRedDrone,
            AncientLaboratoryBlueDrone,
            ManiacalJesterJacklock,
            WaterGlobuleBoss,
            WaterGlobule,
            IceGlobule,
            SplittingWaterGlobule,
            SplittingIceGlobule,
            BulletWaterGlobule,
            BulletIceGlobule,
            /// <summary>
            /// Guardian is 90 and GuardianMinion 91. The five FallenPaladins members are 92 to 96,
            /// which puts ShadowWraith at 97.
            /// </summary>
            Guardian,
            GuardianMinion,
            FallenPaladinsPaladinOne,
            FallenPaladinsPaladinTwo,
            FallenPaladinsPaladinThree,
            FallenPaladinsGhostOne,
            FallenPaladinsGhostTwo,
            ShadowWraith, //97
            WraithMage,
            Wraithling,
            AlternateWraith, //100
            SpeedBoss1Bat,
            ChaoticOne,
            ChaoticOneEyeball, //103

            RabidRat, //104

            /// <summary>
            /// FloatingBrain is 105. The members from here to PhoenixRainstormMage fill 105 to 120
            /// with no gaps.
            /// </summary>
            FloatingBrain,

            Speedster,

            Hermit,

            GiantRat,

            DarkSpirit, //109

            WindHunter, //110

            MudGolem,

            BigSkeleton,
            Skeleton,

            BigSkeletonSummon,

            TargetPracticeTarget,
            MysticStatue,
            CursedBeing,

            EarthHunter,

            PoweredShrine,

            PhoenixRainstormMage,

            NecroSkeleton, //121

            Necromancer,

            FlameHunter,

            Bandit,
            BanditAce,
            BanditKing,

            WaterSpirit,

            ShiftingVoidling,

            Zombie,
            HatchetZombie,

            //for new void area
            NetherGateway, //131

            SparkElemental,

            FirebornVoidling,

            //for new void area
            EarthBoss2Voidling,

            /// <summary>
            /// SpitBall is 135, following EarthBoss2Voidling at 134. Bombadier lands on 140, which
            /// makes Pushmon 141.
            /// </summary>
            SpitBall,
            AquaImp,
            ArcaneImp,
            HellPortal,
            Rumbler,
            Bombadier,
            Pushmon, //141
            Tornadoite,
            Nimbirrus,
            ShrineOfDestiny,
            ShrineShield,
            Stormlord,

            Stormnado,
            LightningCloud,
            IceCloud, //149

            FocusedWitch, //150
            SpitefulWitch,
            ShroudedNinja,
            TimeWraith,
            EssenceOfAir,
            GreaterDarkSpirit, //155


            /// <summary>
            /// DarkLauncher continues at 156, right after GreaterDarkSpirit.
            /// </summary>
            DarkLauncher,
            Torchdimmer,          
            ShadowBeast,
            FlameEater,

            //Boss
            FinalBoss,
            /// <summary>
            /// FinalBoss, under the Boss marker, is 160, so YggdrasilBranch is 161 and Saproling
            /// 162, just before FireBoss1 at 163.
            /// </summary>
            YggdrasilBranch,
            Saproling,

            FireBoss1, //163
            FlamePuddle,
            MindBoss3,
            AdaptingGhost, //166

            FakePlayer, //167 (knockoff player object)

            ChaosHunter, //168

            LightHunter, //169

            DarkHunter, //170

            AquaHunter, //171

            /// <summary>
            /// DarkKnight is 172 and EruptionWarlock is 173.
            /// </summary>
            DarkKnight,

            EruptionWarlock,

            RedBones, //174

            ConsumingSlime,

            ChaosKnight, //176

            EtherElemental, //177

            HiddenHunter, //178

            MetalBoss, //179

            SpeedHunter, //180
            
            /// <summary>
            /// BurrowerKing is 181 and WhiteKnight is 182.
            /// </summary>
            BurrowerKing,

            WhiteKnight,

            ShockHunter, //183

            BatWitch, //184

            EntropyElemental,

            DarkImp, //186
            HellfireCrawler,

            HauntingSpirit,
            ZombieUnderlord, //189
            Zomb, //190

            GooBall, //191

            ImpPrime, //192

            ImpStatue, //193

            EarthElemental,

            IcePhoenix, //195

            /// <summary>
            /// This is the last member, at 196. A member appended after it would take 197.
            /// </summary>
            SummonFollower //196
         }
 
    }
}
