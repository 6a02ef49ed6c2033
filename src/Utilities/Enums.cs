/*
 * Declares the game's shared enumerations as nested types of one class, plus static methods that
 * return Runes members as plain ints. The accessors and RuneCount cast Runes members directly, so
 * reordering Runes changes their results too. Most enums number their members implicitly from 0 in
 * declaration order, so inserting or moving a member renumbers everything after it. Several Master
 * lists place a count member partway down and keep declaring members after it, so count there
 * marks a boundary rather than the length. The Flags enums give each single member its own bit,
 * plus some zero or combined members.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Timers;
using Runers;

namespace Runers.Utilities
{
    /// <summary>
    /// Every member of this class is static: ten rune accessors, RuneCount, and the nested enums.
    /// Callers reach the enums as Enums.X, and the accessors are called on the class without an
    /// instance.
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// Each of the ten accessors from here to entropy() casts one Runes member to int. water()
        /// returns 0, fire() 1, air() 2 and earth() 3. The numbers come from the declaration order
        /// of Runes rather than from literals, so moving a member there changes what these methods
        /// return.
        /// </summary>
        public static int water()
        {
            return (int)Enums.Runes.Water;
        }
        public static int fire()
        {
            return (int)Enums.Runes.Fire;
        }
        public static int air()
        {
            return (int)Enums.Runes.Air;
        }
        public static int earth()
        {
            return (int)Enums.Runes.Earth;
        }
        /// <summary>
        /// shock() returns 4 and mind() 5, the fifth and sixth positions in Runes.
        /// </summary>
        public static int shock()
        {
            return (int)Enums.Runes.Shock;
        }
        public static int mind()
        {
            return (int)Enums.Runes.Mind;
        }
        /// <summary>
        /// speed() returns 6. In Runes, Speed sits between Mind and Dark, and the Room*RuneBuff
        /// members of MasterBuffList use a different order for these three runes.
        /// </summary>
        public static int speed()
        {
            return (int)Enums.Runes.Speed;
        }
        /// <summary>
        /// dark() returns 7, light() 8 and entropy() 9. Together with the accessors above they
        /// cover 0 through 9 without gaps, which is exactly the range below Runes.count.
        /// </summary>
        public static int dark()
        {
            return (int)Enums.Runes.Dark;
        }
        public static int light()
        {
            return (int)Enums.Runes.Light;
        }
        public static int entropy()
        {
            return (int)Enums.Runes.Entropy;
        }
        /// <summary>
        /// Returns (int)Runes.count, which is 10 because count follows the ten elements. none,
        /// random, wild and Master have explicit values of 100 and above, so they are not counted.
        /// The indices 0 to RuneCount() - 1 are exactly the values the ten accessors return.
        /// </summary>
        public static int RuneCount()
        {
            return (int)Enums.Runes.count;
        }

        /// <summary>
        /// Five categories numbered 0 to 4. General is 0, so a zero-initialized field of this type
        /// reads as General.
        /// </summary>
        public enum AchievementCategory
        {
            General,
            Runes,
            Spells,
            Story,
            Challenge,
        }

        /// <summary>
        /// A Flags enum, so its bits combine. Draw is 1, Update is 2 and UpdateTexture is 4.
        /// Partial mixes have no name of their own: Draw | Update is 3, and ToString on it prints
        /// "Draw, Update".
        /// </summary>
        [Flags]
        public enum ActiveState
        {
            /// <summary>
            /// Because Inactive is 0, masking any value with it yields 0, and
            /// Enum.HasFlag(Inactive) is true for every value. Testing for the inactive state
            /// therefore means comparing the whole value with Inactive.
            /// </summary>
            Inactive = 0,
            Draw = 1 << 0,
            Update = 1 << 1,
            UpdateTexture = 1 << 2,
            /// <summary>
            /// Active is 1 | 2 | 4 = 7. A value equals Active only when all three bits are set.
            /// Removing one bit, for example Active &amp; ~Draw, gives 6, which has no single name.
            /// </summary>
            Active = Draw | Update | UpdateTexture,
        }

        /// <summary>
        /// How far a bestiary entry is unlocked. Undiscovered, 0, is the default.
        /// </summary>
        public enum BeastiaryStatus
        {
            Undiscovered,
            Discovered,
        }

        /// <summary>
        /// A Flags enum in which only bit 0 is defined. A return code carries ShootASpell when
        /// (code &amp; ShootASpell) != 0. None is 0, the value with no bits set.
        /// </summary>
        [Flags]
        public enum BehaviorRetCode
        {
            None = 0,
            ShootASpell = 1 << 0
        }

        /// <summary>
        /// Two values: AppliesOnHit is 0 and the default, and AppliesToCaster is 1.
        /// </summary>
        public enum BuffSourceList
        {
            AppliesOnHit,
            AppliesToCaster,
        }

        /// <summary>
        /// Buff is 0 and the default value. Debuff is 1 and Information is 2.
        /// </summary>
        public enum BuffType
        {
            Buff,
            Debuff,
            Information,
        }

        /// <summary>
        /// None is 0, so a zero-initialized code reads as None. RoomPanFinished is 1 and
        /// RoomPanStarted is 2; the finished value comes before the started one in numbering.
        /// </summary>
        public enum CameraPanCode
        {
            None,
            RoomPanFinished,
            RoomPanStarted,
        }

        /// <summary>
        /// Thirty-four members numbered 0 to 33 in declaration order. The largest value fits in one
        /// byte. Inserting a member anywhere except at the end renumbers every later kind, so
        /// anything that stores or exchanges these as numbers would read them differently.
        /// </summary>
        public enum DataPacketTypes
        {
            FieldQuery,
            FieldData,
            ChatMsg,
            Sync,
            SyncUpdate,
            Retcode,
            LoadStart,
            LoadComplete,
            LoadNSyncComplete,
            FullFloorSync,
            BeginCharSelect,
            Controls,
            CombinerCombo,
            Loadout,
            Rune,
            Pickup,
            Heartbeat,
            LoginAcknowledge,
            CameraMove,
            AllPlayerStatistics,
            SpellUpgrade,
            SpellUpgradeRetcode,
            Difficulty,
            CombinerUpdate,
            StairDown,
            EnemySpawn,
            BulletSpawn,
            DestructibleSpawn,
            StatusText,
            DoTText,
            PlacerSpawn,
            SpellSpecific,
            FloorOption,
            NoLongerWaitingSelection,
        }

        /// <summary>
        /// None is 0, so an untouched field reads as nothing dragged. Rune is 1 and Spell is 2.
        /// </summary>
        public enum DraggedObjectType
        {
            None,
            Rune,
            Spell,
        }

        /// <summary>
        /// Thirteen members from 0 to 12. None is 0 and the default, Player is 1, Destructible is 2
        /// and Boss is 3. The remaining nine, Beast through Undead, take 4 to 12.
        /// </summary>
        public enum EntityType
        {
            None,
            Player,
            Destructible,
            Boss,
            Beast,
            Bug,
            Abomination,
            RunicMage,
            Humanoid,
            Elemental,
            Earthen,
            Demon,
            Undead,
        }

        /// <summary>
        /// Six event kinds numbered 0 to 5, with Stasis at 0 as the default. MasterBuffList has
        /// EventStasisBuff, and MasterSpellList has EventSurpriseAssault with the same base names.
        /// </summary>
        public enum EventRoom
        {
            Stasis,
            MagicWrangler,
            Escort,
            HitList,
            SurpriseAssault,
            PortalProtector,
        }

        /// <summary>
        /// Eight members numbered 0 to 7 in declaration order, independent of the DataPacketTypes
        /// numbering above.
        /// </summary>
        public enum FieldPacketTypes
        {
            ScreenState,
            NetworkUserData,
            NetworkUserList,
            RaceClassSelection,
            PlayerData,
            PlayerNumber,
            PlayerScreenState,
            PlayerStatistics,
        }

        /// <summary>
        /// Left is 0 and the default, Center is 1 and Right is 2. VAlign below uses the same 0-to-2
        /// layout for the vertical axis.
        /// </summary>
        public enum HAlign
        {
            Left,
            Center,
            Right
        }

        /// <summary>
        /// Not a Flags enum, so a value names one modifier at a time: None 0, Alt 1, Shift 2. There
        /// is no member for Alt and Shift together, though 1 | 2 = 3 can still be cast in.
        /// </summary>
        public enum KeyboardModifier
        {
            None,
            Alt,
            Shift,
        }

        /// <summary>
        /// A Flags enum with four single bits: MapNW 1, MapNE 2, StatsSW 4 and StatsSE 8. It has no
        /// zero member, so default(MapMode) is 0 with no name, and ToString prints "0" for it.
        /// Combining works by or; for example, MapNW | StatsSE is 9.
        /// </summary>
        [Flags]
        public enum MapMode
        {
            MapNW = 1 << 0,
            MapNE = 1 << 1,
            StatsSW = 1 << 2,
            StatsSE = 1 << 3,
        }

        /// <summary>
        /// Fifteen achievements numbered 0 to 14 in declaration order, with FirstTimer at 0.
        /// </summary>
        public enum MasterAchievementList
        {
            FirstTimer,
            DoubleTrouble,
            MusicBox,
            ItsSimple,
            Playground,
            CloudWatcher,
            StormChaser,
            BringTheLight,
            Voidlingphobia,
            ElementalMan,
            MazeMaster,
            TrueRuner,
            SteelMind,
            SecretHunter,
            SecretHoarder,
        }

        /// <summary>
        /// Nine entries numbered 0 to 8. Each name is a rune name or another label followed by a
        /// digit; the order here is not Runes order.
        /// </summary>
        public enum MasterBossList
        {
            Speed1,
            Water1,
            Fire2,
            Mind2,
            Shock3,
            Earth3,
            Light2,
            Dark3,
            Entropy1,
        }

        /// <summary>
        /// Thirty members laid out as three rows of ten that follow Runes order, so value = (row -
        /// 1) * 10 + rune index. For example, Earth2 is 10 + 3 = 13 and Entropy3 is 20 + 9 = 29.
        /// Two slots hold non-rune names instead: ColoredLifeBar at 6, where Speed sits in Runes,
        /// and AlternateBossMusic2 at 11, the Fire slot of row two.
        /// </summary>
        public enum MasterBossUnlockableList
        {
            Water1,
            Fire1,
            Air1,
            Earth1,
            Shock1,
            Mind1,
            ColoredLifeBar,
            Dark1,
            Light1,
            Entropy1,
            Water2,
            /// <summary>
            /// AlternateBossMusic2 is 11 and takes the second row's Fire slot; row two has no Fire2
            /// member, while row three resumes with Fire3 at 21.
            /// </summary>
            AlternateBossMusic2,
            Air2,
            Earth2,
            Shock2,
            Mind2,
            Speed2,
            Dark2,
            Light2,
            Entropy2,
            Water3,
            Fire3,
            Air3,
            Earth3,
            Shock3,
            Mind3,
            Speed3,
            Dark3,
            Light3,
            Entropy3,
        }

        /// <summary>
        /// Each member is one more than the member above it, and the trailing numbers mark
        /// checkpoints: SlowBurnBuff is 30, count is 90 and RuneInfusionBuff ends at 291. The
        /// Debuff and DoT trailing notes label individual members. Inserting a member shifts every
        /// later value and leaves the checkpoint numbers stale.
        /// </summary>
        public enum MasterBuffList
        {
            ClassHitmanBuff, // 0
            ClassGhostAssassinBuff,
            ClassDeificAssassinBuff,
            ClassBardBuff,
            ClassHighwaymanBuff,
            ClassSwampMummyBuff,
            ClassAncientMummyBuff,
            ClassMartyrBuff,
            ClassCultistPrevnickBuff,
            ClassCultistLokneishBuff,
            ClassCultistKhaneshBuff,
            ClassWarlockTrialsBuff,
            ClassSoldierBuff,
            ClassBarbarianBuff,
            ClassDuelistBuff,
            ClassWizardMindBuff,
            ClassMageFistBuff,
            ClassSorcererBodyBuff,
            ClassSpiritKeeperBuff,
            MagicMissileBuff,
            KindleBuff,
            IceboltTrailBuff,
            SandstormBuff,
            RootBuff,
            RootBuffSnare,
            MudSlideBuff,
            BurningHeartBuff,
            BlazingDashTrailBuff,
            BlazingDashSpeedBuff,
            PenitenceBuff,
            SlowBurnBuff, // 30
            SlowBurnDoT,
            CorruptionBuff,
            MiasmaBuff,
            ChaosWillBuff,
            FirebrandBuff,
            IceSwordBuff,
            MoltenHammerBuff,
            DangerZoneBuff,
            DashBuff,
            LightSnareBuff,
            GrowPlayerBuff,
            GrowBulletBuff,
            LotteryBuff,
            ReverberationBuff,
            LightningSpearBuff,
            BanishBuff,
            EnrageBuff,
            MindlessnessBuff,
            MindlessnessDeBuff, // Debuff
            DarkRiftBuff, // 50
            HexBlastBuff,
            ChaoticPutreficationBuff,
            EntropicTeleportBuff,
            CurrentBuff,
            EnrageDebuff,
            DisemboldenBulletSpeedBuff,
            DisemboldenCDBuff,
            PowerPackBuff,
            RealityShiftBuff,
            SoulStealDebuff, // Debuff
            SoulStealBuff,
            FeatherweightDebuff, // Debuff
            FeatherweightBuff,
            HazardFirepitBuff,
            HazardIcepatchBuff,
            /// <summary>
            /// Twelve room modifiers, numbered 66 to 77, come in pairs that start on even values.
            /// Each pair puts the lower or slower variant first and the higher or faster one
            /// second: RoomMoveSlowBuff 66 and RoomMoveFastBuff 67, up to RoomBulletSpeedDownBuff
            /// 76 and RoomBulletSpeedUpBuff 77.
            /// </summary>
            RoomMoveSlowBuff,
            RoomMoveFastBuff,
            RoomCooldownDownBuff,
            RoomCooldownUpBuff,
            RoomUnitDensityDownBuff,
            RoomUnitDensityUpBuff,
            RoomBulletDensityDownBuff,
            RoomBulletDensityUpBuff,
            RoomBulletDurationDownBuff,
            RoomBulletDurationUpBuff,
            RoomBulletSpeedDownBuff,
            RoomBulletSpeedUpBuff,
            /// <summary>
            /// The ten rune room buffs run from 78 to 87, but not in Runes order: Dark and Light
            /// come before Speed. RoomWaterRuneBuff + (int)rune therefore matches the name for
            /// Water through Mind (78 to 83) and for Entropy (87). For Speed, 78 + 6 = 84 lands on
            /// RoomDarkRuneBuff.
            /// </summary>
            RoomWaterRuneBuff,
            RoomFireRuneBuff,
            RoomAirRuneBuff,
            RoomEarthRuneBuff,
            RoomShockRuneBuff,
            RoomMindRuneBuff,
            RoomDarkRuneBuff,
            RoomLightRuneBuff,
            RoomSpeedRuneBuff,
            RoomEntropyRuneBuff,
            /// <summary>
            /// SpeedBoss1IceboltSlowBuff is 88 and SpeedBoss1FlameMazeBuff is 89, the last two
            /// values below count.
            /// </summary>
            SpeedBoss1IceboltSlowBuff,
            SpeedBoss1FlameMazeBuff,
            /// <summary>
            /// count is 90. A range that stops at count covers only the 90 members above it.
            /// </summary>
            count, // 90
            /// <summary>
            /// ConsumingGasBuff is 91, the first member after count. Every member from here down to
            /// RuneInfusionBuff at 291 lies outside a 0-to-count range.
            /// </summary>
            ConsumingGasBuff,
            CrowdCrasherBuff,
            HolyPathTrailBuff,
            FlashFreezeBuff,
            FlashFreezeLingeringBuff,
            DrownBuff,
            MagmaPitBuff,
            WildForecastEarthBuff,
            WildForecastIceBuff,
            InfernalCoreBuff, // 100
            WeakenSoulBuff,
            PowerWellBuff,
            IceTrailBuff,
            CullBuff,
            ExpansionBuff,
            WishBuff,
            CompactionBuff,
            FlashFlameBuff,
            SteamBlastBuff,
            ParalyzeBuff,
            TimeBubbleBuff,
            QuakeBuff,
            QuakeStunBuff,
            MindSapBuff,
            UnstableGustBuff,
            PrismaticSprayMindBuff,
            PrismaticSpraySpeedDebuff, // Debuff
            PrismaticSprayDarkDebuff, // Debuff
            PrismaticSprayWaterDot, // DoT
            PrismaticDevilDarkBuff,
            PrismaticDevilMindBuff,
            AirFieldBuff,
            ForcePulseBuff,
            WanderingFlamesBuff,
            EminatingHeatBuff,
            ElectrifiedEarthBallBuff,
            DarkScytheBuff,
            MoltenLakeBuff,
            FlashChillBuff,
            StaticArrowBuff,
            ContagionBuff,
            MegaPressureDot,
            IceStormBuff,
            SingularityBuff,
            SingularityInitialBuff,
            ShadowGateBuff,
            RedLightningDot,
            EntanglementBuff,
            ThornBushBuff,
            MagmaMiteBuff,
            MagmaMiteHazardBuff,
            RipCurrentBuff,
            NorlanorAcidConeBuff,
            GravityFieldBuff,
            FreezingRainBuff,
            FreezingRainSlowBuff,
            PacifismBuff,
            UnstableStrengthBuff,
            ZorphansGraspBulletBuff,
            PyromaniacBuff, // 150
            PyromaniacDebuff, //Debuff
            SpeechlessnessBuff,
            TheGrudgeSnakeBuff,
            TimeFluxBuff,
            ObsidianCloudBuff,
            WilloftheSilentBuff,
            FortifyBuff,
            SandSprayBuff,
            RainyBrainBuff,
            CombustionZoneBuff,
            SolarChargeBuff,
            DarkbowBuff,
            ArcticCreaturesBuff,
            StaticLinkBuff,
            ChaosSlumberBuff,
            SoulBreachBuff,
            OilSpillBuff,
            LullabyBuff,
            ShadowBloomArmorDebuff, // Debuff
            ShadowBloomSpeedDebuff, // Debuff
            CloakOfShadowsBuff,
            HartingsRadianceBuff,
            PoisongeddenBuff,
            DarkFrontBuff,
            VispersOfferingBuff,
            MeditateChargeDebuff, // Debuff
            MeditateBuff,
            SaplingsBuff,
            SelenasIllusionBuff,
            CarapaceBuff,
            DinixiasStarsBuff,
            DinixiasStarsDoTBuff, // DoT
            MirroringBulletBuff,
            BouncingBoulderBuff,
            BouncingBoulderSmallBuff,
            DegradationBuff,
            DegradationCasterBuff,
            AgonyBuff,
            FairyBallBuff,
            HotFeetCasterBuff,
            HotFeetBuff,
            WildSpiritBuff,
            AssuranceBuff,
            PinBuff,
            TortureBuff,
            GeocurseBuff,
            NorlanorSurpriseBuff,
            AllocateDefensesBuff,
            AbsorbBuff,
            AbsorbDebuff, // Debuff
            TranquilTwigsBuff,
            GlacialWallBuff,
            HowlBuff,
            ChakramSweepBuff,
            LiquidFireBuff,
            BlackWindBuff,
            NerveDamageBuff,
            FleetingFortuneBuff,
            TazeBuff,
            TazeStunBuff,
            /// <summary>
            /// RaceOrcBuff is 211; the Race*Buff members run in a block up to RaceFairyBuff at 233,
            /// with ParticleSprayBuff, KarinsWhirlpoolBuff and EventStasisBuff placed among them.
            /// </summary>
            RaceOrcBuff,
            RaceGolemBuff,
            RaceEfreetBuff,
            RaceEfreetDamageBuff,
            RaceSpiritPhaseBuff,
            RaceSpiritBuff,
            RaceGoblinBuff,
            RaceGoblinSlowBuff,
            RaceDwarfBuff,
            RaceSerpentfolkBuff,
            RaceCentaurBuff,
            RaceShadeBuff,
            RaceGnomeBuff,
            ParticleSprayBuff,
            KarinsWhirlpoolBuff,
            RaceDryadBuff,
            RaceDemonBuff,
            RaceGenieBuff,
            RaceGenieBuffBuff,
            RaceChimeraBuff,
            EventStasisBuff,
            RaceVampireBuff,
            RaceFairyBuff,
            DireRatBiteBuff, // 234
            PhoenixMatriarchMagmaPitBuff,
            PhoenixMatriarchDinixiasStarsBuff,
            PhoenixMatriarchDinixiasStarsDotBuff, // 237
            PhoenixMatriarchFirebrandSpreeBuff,
            PhoenixMatriarchBlazingDashTrailBuff,
            AncientLaboratoryParalyzeBuff,
            FortifyDebuff,
            ManiacalJesterRealityShiftBuff,
            ManiacalJesterBulletBuff,
            ManiacalJesterJacklockExplodeBuff,
            ManiacalJesterSilenceBuff,
            GlobuleIceboltTrailBuff,
            GlobuleIceTrailBuff,
            GlobuleIceGlobuleBuff, // 248
            SpeedBoss1TimeBubbleMoveBuff,
            SpeedBoss1TimeBubbleBulletBuff,
            GuardianElectrifiedEarthBallBuff,
            GuardianMiniSolarChargeBuff,
            GuardianLargeSolarChargeBuff,
            GuardianBouncingBoulderBuff,
            GuardianBouncingBoulderSmallBuff, // 255
            GuardianMiniMeteorBuff,
            FallenPaladinsLightSnareBuff,
            FallenPaladinsHartingsRadianceBuff,
            FallenPaladinsBuff, // 259
            FallenPaladinsDebuff,
            ShiftingSandsBuff,
            ShiftingSandsDebuff,
            MiniMeteorBuff, // 263
            ClassMysticMountains,
            ClassMysticSkiesBuff,
            ClassMysticSkiesDebuff,
            ClassMysticSeasBuff,
            ClassMysticSeasDebuff,
            ShadowWraithChaosSlumberBuff,
            ShadowWraithWraithSlumberBuff,
            ShadowWraithObsidianCloudBuff,
            ShadowWraithDashBuff,
            ShadowWraithDarkScytheBuff,
            ShadowWraithBlackWindBuff,
            ShadowWraithAgonyBuff,
            ShadowWraithCorruptionBuff,
            SpeedBoss1BatDebuff,
            SpeedBoss1BatBuff,
            SpeedBoss1TimeBubbleMoveBuffFriendly,
            SpeedBoss1TimeBubbleBulletBuffFriendly,
            ChaoticOneTheGrudgeSnakeBuff,
            ChaoticOneShiftingSandsBuff,
            ChaoticOneShiftingSandsDebuff,
            ShadowWraithWanderingSpiritBuff,
            ChaoticOneChaoticRainBuff,
            RabidRatBiteBuff,
            /// <summary>
            /// ArmorPiercingBuff (287), PreciseMovementsBuff (288), ToughenBuff (290) and
            /// RuneInfusionBuff (291) share base names with members of MasterTraitList.
            /// ToughenBuffApplier sits at 289, between PreciseMovementsBuff and ToughenBuff.
            /// </summary>
            ArmorPiercingBuff,
            PreciseMovementsBuff,
            ToughenBuffApplier,
            ToughenBuff,
            RuneInfusionBuff,
        }

        /// <summary>
        /// count here is 14, after the first fourteen placers (0 to 13). The blank lines inside the
        /// list do not affect numbering: ConsumingGasBuffPlacer is 15, the Phoenix group starts at
        /// 52, and ChaoticOneTheGrudgeSnakeBuffPlacer ends at 62.
        /// </summary>
        public enum MasterBuffPlacerList
        {
            DuelistBuffPlacer, // 0
            SpiritKeeperBuffPlacer,
            BardBuffPlacer,
            VacuumBuffPlacer,
            SandstormBuffPlacer,
            MudSlideBuffPlacer,
            BlazingDashBuffPlacer,
            IceboltBuffPlacer,
            DangerZoneBuffPlacer,
            HazardFirepitSmallPlacer,
            HazardFirepitLargePlacer,
            HazardIcepatchLargePlacer,
            SpeedBoss1IceboltBuffPlacer,
            SpeedBoss1FlameMazeBuffPlacer,
            /// <summary>
            /// count is 14. Every placer below it, from 15 to 62, lies outside a 0-to-count range.
            /// </summary>
            count,
            ConsumingGasBuffPlacer,
            HolyPathBuffPlacer,
            MagmaPitBuffPlacer,
            BlowoutBuffPlacer,
            InfernalCoreBuffPlacer,
            PowerWellBuffPlacer,
            IceTrailBuffPlacer,
            ReactivePillarBuffPlacer,
            WishBuffPlacer,
            SteamBlastBuffPlacer,
            TimeBubbleBuffPlacer,
            AirFieldBuffPlacer,
            WanderingFlamesBuffPlacer,
            EminatingHeatBuffPlacer,
            ShadowVortexBuffPlacer,
            MoltenLakeBuffPlacer,
            MegaPressureBuffPlacer,
            MagmaMiteBuffPlacer,
            RipCurrentBuffPlacer,
            GravityFieldBuffPlacer,
            FreezingRainBuffPlacer,
            FreezingRainSlowBuffPlacer,
            PacifismBuffPlacer,
            TheGrudgeSnakeBuffPlacer,
            ObsidianCloudBuffPlacer,
            ExpulsionBuffPlacer,
            CombustionZoneBuffPlacer,
            HartingsRadianceBuffPlacer,
            DarkFrontBuffPlacer,
            KarinsWhirlpoolBuffPlacer,
            DinixiasStarsBuffPlacer,
            NacreoussCloudsBuffPlacer,
            TortureBuffPlacer,
            GlacialWallBuffPlacer,
            HowlBuffPlacer,
            LiquidFirePlacer,
            FleetingFortuneBuffPlacer,

            /// <summary>
            /// The blank-line-separated groups from here on are prefixed by name: Phoenix 52 to 54,
            /// Globule and SpeedBoss1TimeBubble 55 to 57, FallenPaladins 58, ShadowWraith and the
            /// friendly time bubble 59 to 61, and ChaoticOne 62.
            /// </summary>
            PhoenixMatriarchMagmaPitBuffPlacer,
            PhoenixMatriarchDinixiasStarsBuffPlacer,
            PhoenixMatriarchBlazingDashBuffPlacer,

            GlobuleIceboltBuffPlacer,
            GlobuleIceTrailBuffPlacer,
            SpeedBoss1TimeBubbleBuffPlacer,

            FallenPaladinsHartingsRadianceBuffPlacer,

            ShadowWraithObsidianCloudBuffPlacer,
            ShadowWraithBuffPlacer,
            SpeedBoss1TimeBubbleBuffPlacerFriendly,

            ChaoticOneTheGrudgeSnakeBuffPlacer,
        }

        /// <summary>
        /// Numbered from 0 in order, with checkpoints in the trailing notes: MoltenHammerBullet is
        /// 35, count is 78, EddyStormBullet is 80, and ExcessEnergyBullet ends at 300. Adding a
        /// member anywhere but the end shifts every later value and makes the noted numbers stale.
        /// </summary>
        public enum MasterBulletList
        {
            MartyrBullet, //0
            ChaoticWarlockBullet,
            WarlockTrialsBullet,
            DemonicWarlockBullet,
            SoldierBullet,
            BarbarianBullet,
            CorpseCreeperBullet,
            MagicMissileBullet,
            KindleBullet,
            IceboltBullet,
            ElementalHelixBulletFire,
            ElementalHelixBulletWater,
            SparkBullet,
            CorruptionBullet,
            DropletBullet,
            KineticBoltBullet,
            FlameDevilBullet,
            AirWaveBullet,
            SplashBullet,
            HailBullet,
            PusherBullet,
            MudSlideBullet,
            FlamethrowerBullet,
            MindSpikeBullet,
            EarthSpikeBullet,
            MiniMeteorBullet,
            BolterangBullet,
            PenitenceBullet,
            PhaseMissilesBullet,
            ChaosBoltBullet,
            WibblyWooBullet,
            ChainLightningBullet,
            MiasmaBullet,
            FirebrandBullet,
            IceSwordBullet,
            MoltenHammerBullet, // 35
            VariantBurnBullet,
            WispyWonderBullet,
            ShiftingSandsBullet,
            LightSnareBullet,
            DarkManifestationBullet,
            CreationShotBullet,
            ElasticSparkleBullet,
            WaterfallBullet,
            DarkCrystalBullet,
            DarkCrystalShardBullet,
            CrystalSphereBullet,
            DeltaSpreaderBullet,
            TracerBullet,
            PowerShockBullet,
            MomentumBreezeBullet,
            MightyCrossBullet,
            ProjectionBullet,
            GuidedStonesBullet,
            LightningSpearBullet,
            LightwaveBullet,
            DoubleLightningBullet,
            ShredBullet,
            HastyGlowBullet,
            GrowingDemiseBullet,
            ReverberationBullet,
            FairyFlightBullet,
            LightsBullet,
            LightsNovaBullet,
            BubbleBullet,
            TeleboltBullet,
            HexBlastBullet,
            DiamondShockBullet,
            HomewardBoundBullet,
            PowerPackBullet,
            CurrentBullet,
            DivineGuidanceBullet,
            CardinalTransectionBullet,
            ImplosionBullet,
            SoulStealBullet,
            SpeedBoss1IceboltBullet,
            SpeedBoss1MazeExplosionBullet,
            PhoenixMatriarchMiniPhoenixMidFractalsBullet,
            /// <summary>
            /// count is 78, so SinisterBondsBullet is 79. The 222 members from 79 to 300 lie above
            /// count.
            /// </summary>
            count,
            SinisterBondsBullet,
            EddyStormBullet, // 80
            StrikerBullet,
            CrowdCrasherBullet,
            HolyPathBullet,
            PowerboltBullet,
            DrownBullet,
            BlowoutBullet,
            BoonTransfusionBullet,
            SupernovaBullet,
            ForkedLightningBullet,
            ParasiteBullet,
            CurseTransfusionBullet,
            TetheredLightningBullet,
            WildForecastAirBullet,
            WildForecastEarthBullet,
            WildForecastIceBullet,
            DarkCallingBullet,
            ReactivePillarBullet,
            WishBullet,
            RainBullet,
            BeaconBullet,
            GlobalCurrentBullet,
            DelayDecayBullet,
            ParticleSprayBullet,
            MadLightningBullet,
            VolatileStormBullet,
            UnstableGustBullet,
            ChainBurstBullet,
            PrismaticDevilBullet,
            PrismaticSprayBullet,
            StarstreamBullet,
            AquaDevilsBullet,
            MagmaLazerBullet,
            BurstDashBullet,
            ForcePulseBullet,
            ForcePulseDmgBullet,
            WanderingFlamesBullet,
            ScarletSalvoBullet,
            StoneDevilsBullet,
            EminatingHeatBullet,
            ElectrifiedEarthBallBullet,
            DarkScytheBullet,
            BrittleBoulderBullet,
            BrittleBoulderShardBullet,
            FlashChillBullet,
            ShadowVortexBullet,
            LightSphereBullet,
            StaticArrowBullet,
            IceStormBullet,
            WindBeamBullet,
            MysticDevilBullet,
            SingularityBullet,
            ShadowGateBullet,
            RedLightningBullet,
            KnarksonsShockJabsBullet,
            EntanglementBullet,
            MagmaMiteBullet,
            FlickerBullet,
            ElementalMineBullet,
            WanderingSpiritBullet,
            NorlanorAcidConeBullet,
            ZappyBrainBullet,
            BallAndChainBullet,
            UnholyDevilBullet,
            BitingEchoesBullet,
            ZorphansGraspBullet,
            PyromaniacBullet,
            PyromaniacExplosionBullet,
            PyromaniacFlameBullet,
            ShockDevilBullet,
            PhoenixRainBullet,
            ReboundBullet,
            CataclysmBullet,
            DivergentCatalystBullet,
            BusterBangBullet,
            CrystalShardsBullet,
            PressureBlastBullet,
            HyperbolicPhotonBullet,
            CosmicStarBullet, // 158
            CosmicStarShardBullet,
            ObsidianCloudBullet,
            WilloftheSilentBullet, // 161
            ArcaneWatchersBullet,
            ForceBallistaBullet,
            AmethystGuardiansPowerBullet,
            WhiskingWindsBullet, // 165
            ShockArrayBullet,
            EagerAssaultBullet,
            SandSprayBullet,
            TemporalRepeaterBullet,
            CombustionZoneBullet,
            SolarChargeBullet,
            DarkbowBullet,
            VolcanoBullet, // 173
            ArcticCreaturesBullet,
            StaticLinkBullet,
            PetrifyBullet,
            ViolentStormBullet, // 177
            ChaosSlumberBullet,
            SoulBreachBullet,
            OilSpillBullet,
            ShadowBloomMediumBullet,
            ShadowBloomSmallBullet,
            ShadowBloomLargeBullet,
            ElectronShiftBullet,
            PoisongeddenBullet,
            AdaptBullet,
            WhiteLightningBullet,
            FractalsBullet,
            SaplingsBullet,
            DinixiasStarsBullet,
            WavesOfDischordBullet,
            MassBlasterBullet,
            GaiasProtectionBullet,
            HellfireEnchantmentVictimBullet,
            MirroringBulletBullet,
            VoidBeastBullet,
            BouncingBoulderBullet,
            BouncingBoulderSmallBullet,
            AgonyBullet,
            RumblingEarthBullet,
            FairyBallBullet,
            FairyBallSmallBullet,
            WildSpiritBullet,
            PinBullet,
            PinConeBullet,
            PoltergeistSmallBullet,
            PoltergeistBullet,
            FusionBullet,
            QuestBullet,
            KnifeBullet,
            BungeeBullet,
            RemnantsBullet,
            TranquilTwigsBullet,
            TranquilTwigsGuideBullet,
            RemoteDevilsBullet,
            ElementalTridentBullet,
            GlacialWallBullet,
            CowardsCastBullet,
            PikeDanceBullet,
            ChakramSweepSwordBullet,
            ChakramSweepBullet,
            LiquidFireBullet,
            BlackWindBullet,
            TravellerBullet,
            NerveDamageBullet,
            FleetingFortuneBullet,
            DustDroneBullet,
            TazeBullet,
            RaceShadeBullet,
            SurpriseAssaultBullet,
            PhoenixMatriarchDinixiasStarsBullet,
            PhoenixMatriarchMagmaLazerBullet,
            PhoenixMatriarchFirebrandSpreeBullet,
            PhoenixMatriarchHellfireEnchantmentBullet,
            AncientLaboratoryPowerboltBullet,
            AncientLaboratoryShockArrayBullet,
            AncientLaboratoryShockDevilBullet,
            AncientLaboratoryViolentStormBullet,
            AncientLaboratoryElementalMineBullet,
            AncientLaboratoryKnarksonsShockJabsBullet,
            AncientLaboratoryCataclysmBullet,
            AncientLaboratoryCrystalShardsBullet,
            ManiacalJesterMindSpikeBullet,
            ManiacalJesterMirroringBulletBullet,
            ManiacalJesterRemoteDevilsBullet,
            ManiacalJesterKnifeBullet,
            ManiacalJesterArcaneWatchersBullet,
            /// <summary>
            /// The three ManiacalJester ball bullets are 248 (Green), 249 (Red) and 250 (Yellow).
            /// MasterSpellList has a single ManiacalJesterBall spell.
            /// </summary>
            ManiacalJesterGreenBallBullet, //248
            ManiacalJesterRedBallBullet,
            ManiacalJesterYellowBallBullet,
            GlobuleDropletBullet,
            GlobuleSplashBullet,
            GlobuleIceboltBullet,
            GlobuleHailBullet, // 254
            GlobuleWaterfallBullet,
            GlobuleBubbleBullet,
            GlobuleBossBitingEchoesBullet, //257
            SpeedBoss1KineticBoltTridentBullet,
            SpeedBoss1CreationShotBullet,
            GuardianElectrifiedEarthBallBullet,
            GuardianMiniSolarChargeBullet,
            GuardianLargeSolarChargeBullet,
            GuardianEarthSpikeBullet,
            GuardianBouncingBoulderBullet,
            GuardianBouncingBoulderSmallBullet,
            GuardianMiniMeteorBullet,
            GuardianOverchargedMiniMeteorBullet,
            GuardianMassEarthSpikeBullet,
            GuardianFusionBullet,
            GuardianMassMazeEarthSpikeBullet,
            FallenPaladinsMagicMissileBullet,
            FallenPaladinsMagicMissileSplashBullet,
            FallenPaladinsDivineGuidanceBullet,
            FallenPaladinsTripleLightSphereBullet,
            FallenPaladinsLightSnareBullet,
            FallenPaladinsLightwaveBullet,
            FallenPaladinsLightSwordBullet,
            FallenPaladinsHomewardBoundSpreeBullet,
            FallenPaladinsLastChanceBullet,  //279
            ShadowWraithChaosSlumberBullet,
            ShadowWraithWraithSlumberBullet,
            ShadowWraithObsidianCloudBullet,
            ShadowWraithUnholyDevilBullet,
            ShadowWraithDarkScytheBullet,
            ShadowWraithBlackWindBullet,
            ShadowWraithAgonyBullet,
            ShadowWraithCorruptionBullet,
            ChaoticOneChaosBoltBullet,
            ChaoticOneElementalTridentBullet,
            ChaoticOneMysticDevilBullet,
            ChaoticOneWarlockBlastBullet,
            ChaoticOneShiftingSandsBullet,
            ChaoticOneParticleSprayBullet,
            ChaoticOneChaoticRainBullet,
            ChaoticOneEyeSwitchBullet,
            ChaoticOneEyeLaserBullet,
            ChaoticOneConnectingBeamBullet, // 297
            ShadowWraithWanderingSpiritBullet,
            MomentumBreezeSplitBullet,
            ExcessEnergyBullet, // 300
        }

        /// <summary>
        /// Nine challenges numbered 0 to 8, with Speed1 at 0 as the default.
        /// </summary>
        public enum MasterChallengeList
        {
            Speed1,
            Speed2,
            Health1,
            Health2,
            Health3,
            Spell10,
            Accuracy1,
            Boss1,
            SurprisierAssault,
        }

        /// <summary>
        /// Eighteen destructibles numbered 0 to 17. The trailing notes mark CaveRock16 at 0 and
        /// WildTreantBody at 13; the four boss-prefixed entries after it take 14 to 17.
        /// </summary>
        public enum MasterDestructibleList
        {
            CaveRock16, // 0
            CaveRock32,
            Wood,
            BonePile,
            Plant,
            Stone,
            Brimstone,
            ThornBush,
            TheGrudge,
            AmethystGuardian,
            Volcano,
            Petrify,
            Saplings,
            WildTreantBody, // 13
            PhoenixMatriarchBrimstone,
            GuardianStoneLine,
            FallenPaladinsStatue,
            ChaoticOneTheGrudge,
        }

        /// <summary>
        /// One hundred sixty-nine members numbered 0 to 168, with no count member. The trailing
        /// notes mark every tenth value up to FireSpirit at 50, and PhoenixMatriarchMiniPhoenixMid
        /// at 69.
        /// </summary>
        public enum MasterEnemyList
        {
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
            NoviceMindMage, // 10
            Rat,
            RatNest,
            Bat,
            TwinMage,
            GasCloud,
            Imp,
            Slime,
            DemoDummy,
            JourneymanAirMage,
            JourneymanDarkMage, // 20
            JourneymanEarthMage,
            JourneymanEntropyMage,
            JourneymanFireMage,
            JourneymanLightMage,
            JourneymanMindMage,
            JourneymanShockMage,
            JourneymanSpeedMage,
            JourneymanWaterMage,
            MasterAirMage,
            MasterDarkMage, // 30
            MasterEarthMage,
            MasterFireMage,
            MasterLightMage,
            MasterMindMage,
            MasterShockMage,
            MasterSpeedMage,
            MasterWaterMage,
            MasterEntropyMage,
            LightElemental,
            DireRat, // 40
            FireKnight,
            ShockKnight,
            IceKnight,
            Treant,
            HellBat,
            RockGolem,
            UnstableVoidling,
            FlameVoidling,
            IceVoidling,
            FireSpirit, // 50
            Hunter,
            Summoner,
            ShadowAssassin,
            Stonides,
            AcridOoze,
            Crawler,
            MagnetCrawler,
            ShockCrawler,
            DarkCrawler,
            WildTreant,
            Burrower,
            BurrowerScout,
            CrawlerMama,
            SummonGhost,
            SummonZombie,
            SummonSkeleton,
            /// <summary>
            /// SpeedBoss1 is 67. Its three mini phoenix neighbours below follow at 68, 69 and 70.
            /// </summary>
            SpeedBoss1,
            PhoenixMatriarchMiniPhoenixShort,
            PhoenixMatriarchMiniPhoenixMid, // 69
            PhoenixMatriarchMiniPhoenixLong,
            ManiacalJester,
            Escort,
            PortalDestroyer,
            MagicWisp,
            WispHunter,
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
            Guardian,
            GuardianMinion,
            FallenPaladinsPaladinOne,
            FallenPaladinsPaladinTwo,
            FallenPaladinsPaladinThree,
            FallenPaladinsGhostOne,
            FallenPaladinsGhostTwo,
            ShadowWraith,
            WraithMage,
            Wraithling,
            AlternateWraith,
            SpeedBoss1Bat,
            ChaoticOne,
            ChaoticOneEyeball,
            RabidRat,
            FloatingBrain,
            DarkSpirit,
            ArcaneImp,
            HellPortal,
            MysticStatue,
            PoweredShrine,
            Hermit,
            BigSkeleton,
            FirebornVoidling,
            Bombadier,
            ShrineOfDestiny,
            GreaterDarkSpirit,
            YggdrasilBranch,
            ImpPrime,
            ZombieUnderlord,
            AquaImp,
            ShiftingVoidling,
            FlameHunter,
            EssenceOfAir,
            WindHunter,
            ShroudedNinja,
            SparkElemental,
            MudGolem,
            EarthHunter,
            Zombie,
            BanditAce,
            BanditKing,
            EruptionWarlock,
            WaterSpirit,
            ShockHunter,
            LightHunter,
            DarkHunter,
            HiddenHunter,
            AquaHunter,
            ChaosHunter,
            SpeedHunter,
            Speedster,
            CursedBeing,
            Swarmer,
            Rumbler,
            BurrowerKing,
            TimeWraith,
            HatchetZombie,
            Skeleton,
            RedBones,
            NecroSkeleton,
            Necromancer,
            Bandit,
            GiantRat,
            NetherGateway,
            DarkImp,
            ConsumingSlime,
            HellfireCrawler,
            WhiteKnight,
            DarkKnight,
            ChaosKnight,
            EarthElemental,
            HauntingSpirit,
            EntropyElemental,
            EtherElemental,
            FocusedWitch,
            IcePhoenix,
            BatWitch,
            SpitefulWitch,
        }

        /// <summary>
        /// Here count is the last member, so it equals the number of real pickups: Rune 0,
        /// Healthpack 1, Stairs 2, Combiner 3, count 4.
        /// </summary>
        public enum MasterPickupList
        {
            Rune,
            Healthpack,
            Stairs,
            Combiner,
            count
        }

        /// <summary>
        /// Eighteen songs numbered 0 to 17. Cave (2) through NetherRealm (10) use the same nine
        /// names, in the same order, as the bits of Tilesets, so each tileset bit index equals the
        /// song value minus 2. Inserting a song before NetherRealm shifts that offset.
        /// </summary>
        public enum MasterSongList
        {
            Logo,
            Menu,
            Cave, // 2
            Mine, // 3
            RootCave,
            Ice,
            Fire,
            Ruin1,
            Infernal,
            EvilAltar,
            NetherRealm,
            Boss1,
            Boss2,
            Challenge, // 13
            Event1,
            Event2,
            AlternateBossTier2,
            Boss3,
        }

        /// <summary>
        /// ClassHitman through ClassMysticSkies fill 0 to 35, and Droplet starts the non-class
        /// spells at 36. count is 329, and 80 more members follow it, up to TraitExcessEnergy at
        /// 409. The trailing numbers are checkpoints that go stale if a member is inserted above
        /// them.
        /// </summary>
        public enum MasterSpellList
        {
            ClassHitman, // 0
            ClassGhostAssassin,
            ClassDeificAssassin,
            ClassPriestKhanesh,
            ClassPriestThoros,
            ClassPriestLokneish,
            ClassCutpurse,
            ClassBard,
            ClassHighwayman,
            ClassSwampMummy,
            ClassAncientMummy,
            ClassMartyr,
            ClassCultistPrevnick,
            ClassCultistLokneish,
            ClassCultistKhanesh,
            ClassSpiritKeeper,
            ClassPaleLord,
            ClassCorpseCreeper,
            ClassRogueMagus,
            ClassWildMagus,
            ClassArchMagus,
            ClassChaoticWarlock,
            ClassWarlockTrials,
            ClassDemonicWarlock,
            ClassSoldier,
            ClassBarbarian,
            ClassDuelist,
            ClassWizardMind,
            ClassMageFist,
            ClassSorcererBody,
            ClassVisionary,
            ClassWarDiviner,
            ClassFarSeer,
            ClassMysticMountains, // 33
            ClassMysticSeas,
            ClassMysticSkies,
            /// <summary>
            /// Droplet is 36, the first member without the Class prefix. Kindle, AirWave,
            /// EarthSpike, Spark and MindSpike follow at 37 to 41.
            /// </summary>
            Droplet,
            Kindle,
            AirWave,
            EarthSpike,
            Spark,
            MindSpike,
            KineticBolt,
            Corruption,
            MagicMissile,
            ChaosBolt,
            Splash,
            ElementalHelix,
            Hail,
            MudSlide,
            IceSword,
            Waterfall,
            Icebolt,
            DarkCrystal,
            CrystalSphere,
            DeltaSpreader,
            Flamethrower,
            FlameDevil,
            MiniMeteor,
            MoltenHammer,
            Tracer,
            BurningHeart,
            SlowBurn,
            Firebrand,
            VariantBurn,
            Pusher,
            Sandstorm,
            PowerShock,
            MomentumBreeze,
            Vacuum,
            Miasma,
            MightyCross,
            Projection, // 72
            Stone,
            Grow,
            GuidedStones,
            Compaction,
            Banish,
            LightSnare,
            ShiftingSands,
            ChainLightning,
            Bolterang,
            WibblyWoo,
            LightningSpear,
            Lightwave,
            DoubleLightning,
            PhaseMissiles, // 86
            Penitence,
            DarkManifestation,
            ElasticSparkle,
            ChaosWill,
            Sprint,
            Shred,
            HastyGlow,
            CreationShot,
            GrowingDemise,
            DangerZone,
            Reverberation,
            FairyFlight,
            WispyWonder,
            Lottery,
            Root,
            Teleport,
            BlazingDash,
            Enrage,
            Clarity,
            TotalRecall, // 106
            Mindlessness,
            DarkRift,
            Lights,
            LightsNova,
            Bubble,
            Telebolt,
            HexBlast,
            EntropicTeleport,
            ChaoticPutrefication,
            PowerPack,
            Current,
            DivineGuidance, // 118
            CardinalTransection,
            DiamondShock,
            HomewardBound,
            Disembolden,
            Implosion,
            RealityShift,
            SoulSteal,
            Featherweight,
            ConsumingGas,
            SinisterBonds,
            EddyStorm, // 129
            Striker,
            CrowdCrasher,
            HolyPath,
            FlashFreeze,
            Powerbolt,
            Drown,
            MagmaPit,
            Blowout,
            BoonTransfusion,
            Supernova,
            ForkedLightning,
            Parasite,
            CurseTransfusion,
            TetheredLightning,
            WildForecast,
            InfernalCore,
            WeakenSoul,
            PowerWell,
            IceTrail,
            TemporalShift,
            DarkCalling,
            Cull,
            ReactivePillar,
            FatalAttraction,
            Expansion,
            Wish,
            Rain,
            Beacon,
            GlobalCurrent,
            FlashFlame,
            SteamBlast,
            Paralyze,
            TimeBubble,
            DelayDecay,
            Quake,
            WindAura,
            ParticleSpray,
            MadLightning,
            MindSap,
            VolatileStorm,
            Repulsion,
            Gust,
            UnstableGust,
            ChainBurst,
            PrismaticDevil,
            PrismaticSpray,
            Starstream,
            AquaDevils,
            MagmaLazer,
            BurstDash,
            AirField,
            ForcePulse,
            WanderingFlames,
            ScarletSalvo,
            StoneDevils,
            EminatingHeat,
            ElectrifiedEarthBall,
            DarkScythe,
            ShadowVortex,
            MoltenLake,
            BrittleBoulder,
            FlashChill,
            LightSphere,
            StaticArrow,
            Contagion,
            MegaPressure,
            IceStorm,
            WindBeam,
            MysticDevil,
            Singularity,
            ShadowGate,
            RedLightning,
            KnarksonsShockJabs,
            Entanglement,
            ThornBush,
            Brimstone,
            MagmaMite,
            Flicker,
            ElementalMine,
            WanderingSpirit,
            RipCurrent,
            NorlanorAcidCone,
            ZappyBrain,
            BallAndChain,
            UnholyDevil,
            BitingEchoes,
            GravityField,
            FreezingRain,
            Pacifism,
            UnstableStrength,
            ZorphansGrasp,
            Pyromaniac,
            ShockDevil,
            PhoenixRain,
            Rebound,
            Cataclysm,
            DivergentCatalyst,
            Speechlessness,
            BusterBang,
            CrystalShards,
            PressureBlast,
            TheGrudge,
            TheGrudgeSnake,
            HyperbolicPhoton,
            CosmicStar,
            TimeFlux,
            SpiritSorcerer,
            ObsidianCloud,
            WilloftheSilent,
            ArcaneWatchers,
            ForceBallista,
            Expulsion,
            AmethystGuardian,
            AmethystGuardiansPower,
            Fortify,
            WhiskingWinds,
            ShockArray,
            EagerAssault,
            SandSpray,
            RainyBrain,
            TemporalRepeater,
            CombustionZone,
            SolarCharge,
            Darkbow,
            Volcano,
            ArcticCreatures,
            StaticLink,
            Petrify,
            ViolentStorm,
            ChaosSlumber,
            SoulBreach,
            OilSpill,
            Lullaby,
            ShadowBloom,
            ElectronShift,
            CloakOfShadows,
            HartingsRadiance,
            Poisongedden,
            Adapt,
            WhiteLightning,
            DarkFront,
            VispersOffering,
            Meditate,
            Fractals,
            Saplings,
            SelenasIllusion,
            Carapace,
            KarinsWhirlpool,
            DinixiasStars,
            WavesOfDischord,
            MassBlaster,
            GaiasProtection,
            HellfireEnchantmentVictim,
            HellfireEnchantment,
            MirroringBullet,
            VoidBeast,
            Flow,
            NacreoussClouds,
            BouncingBoulder,
            Degradation,
            Agony,
            RumblingEarth,
            FairyBall,
            WildSpirit,
            HotFeet,
            Assurance,
            Pin,
            Poltergeist,
            JinxiesMastery,
            Torture,
            Fusion,
            Geocurse,
            Quest,
            NorlanorSurprise,
            AllocateDefenses,
            Knife,
            Bungee,
            Remnants,
            TranquilTwigs,
            Absorb,
            RemoteDevils,
            ElementalTrident,
            GlacialWall,
            Howl,
            CowardsCast,
            PikeDance,
            ChakramSweep,
            LiquidFire,
            BlackWind,
            Traveller,
            FleetingFortune,
            NerveDamage,
            DustDrone,
            Taze,
            SpeedBoss1MazeFire,
            SpeedBoss1TripleIcebolt,
            SpeedBoss1DoubleIcebolt,
            SpeedBoss1MazeExplosion,
            PhoenixMatriarchMiniPhoenixMidFractals,
            /// <summary>
            /// count is 329. A range that stops at count leaves out RaceShade,
            /// EventSurpriseAssault, Dummy and all the boss-prefixed spells below.
            /// </summary>
            count, // 329
            /// <summary>
            /// RaceShade is 330, the first spell after count. MasterBulletList has a
            /// RaceShadeBullet with the same base name.
            /// </summary>
            RaceShade,
            EventSurpriseAssault,
            Dummy,
            PhoenixMatriarchMagmaPit,
            PhoenixMatriarchDinixiasStars,
            PhoenixMatriarchMagmaLazer,
            PhoenixMatriarchFirebrandSpree,
            PhoenixMatriarchBlazingDash,
            PhoenixMatriarchBrimstone,
            PhoenixMatriarchHellfireTrigger,
            AncientLaboratoryPowerbolt,
            AncientLaboratoryShockArray,
            AncientLaboratoryShockDevil,
            AncientLaboratoryViolentStorm,
            AncientLaboratoryElementalMine,
            AncientLaboratoryKnarksonsShockJabs,
            AncientLaboratoryCataclysm,
            AncientLaboratoryParalyze,
            AncientLaboratoryCrystalShards,
            ManiacalJesterMindSpike,
            ManiacalJesterMirroringBullet,
            ManiacalJesterRemoteDevils,
            ManiacalJesterKnife,
            ManiacalJesterArcaneWatchers,
            ManiacalJesterRealityShift,
            ManiacalJesterBall,
            GlobuleDroplet,
            GlobuleSplash,
            GlobuleIcebolt,
            GlobuleIceTrail,
            GlobuleHail,
            GlobuleWaterfall,
            GlobuleBubble,
            GlobuleBossBitingEchoes,
            SpeedBoss1TimeBubble,
            SpeedBoss1KineticBoltTrident,
            SpeedBoss1CreationShot,
            GuardianElectrifiedEarthBall,
            GuardianMiniSolarCharge,
            GuardianLargeSolarCharge,
            GuardianEarthSpike,
            GuardianBouncingBoulder,
            GuardianMiniMeteor,
            GuardianOverchargedMiniMeteor,
            GuardianStoneLine,
            GuardianMassEarthSpike,
            GuardianMassMazeEarthSpike,
            GuardianFusion,
            FallenPaladinsMagicMissile,
            FallenPaladinsMagicMissileSplash,
            FallenPaladinsDivineGuidance,
            FallenPaladinsTripleLightSphere,
            FallenPaladinsLightSnare,
            FallenPaladinsLightwave,
            FallenPaladinsLightSword,
            FallenPaladinsHomewardBoundSpree,
            FallenPaladinsHartingsRadiance,
            FallenPaladinsLastChance,
            ShadowWraithChaosSlumber,//388
            ShadowWraithWraithSlumber,
            ShadowWraithObsidianCloud,
            ShadowWraithUnholyDevil,
            ShadowWraithDash,
            ShadowWraithDarkScythe,
            ShadowWraithBlackWind,
            ShadowWraithAgony,
            ShadowWraithCorruption,
            ChaoticOneChaosBolt,
            ChaoticOneElementalTrident,
            ChaoticOneMysticDevil,
            ChaoticOneWarlockBlast,
            ChaoticOneTheGrudgeSnake,
            ChaoticOneShiftingSands,
            ChaoticOneParticleSpray,
            ChaoticOneChaoticRain,
            ChaoticOneEyeSwitch,
            ChaoticOneEyeLaser,
            ChaoticOneConnectingBeam,
            ShadowWraithWanderingSpirit,
            /// <summary>
            /// TraitExcessEnergy is 409, the last spell. It shares a base name with
            /// ExcessEnergyBullet (300 in MasterBulletList) and with ExcessEnergy (6 in
            /// MasterTraitList).
            /// </summary>
            TraitExcessEnergy,
        }

        /// <summary>
        /// Twenty-one traits numbered 0 to 20. The five Mastery traits take 0 to 4;
        /// PreciseMovements is 5, ExcessEnergy 6, ArmorPiercing 7, Toughen 8 and RuneInfusion 11.
        /// </summary>
        public enum MasterTraitList
        {
            ElementalMastery,
            AstralMastery,
            PrimalMastery,
            MentalMastery,
            AlacrityMastery,
            PreciseMovements,
            ExcessEnergy,
            ArmorPiercing,
            Toughen,
            WildBurst,
            Exterminator,
            RuneInfusion,
            ArcaneGuardian,
            BeastTamer,
            Earthborn,
            Farsight,
            QuickLearner,
            Scavenger,
            SoulAbsorption,
            Tinkerer,
            Trapper,
        }

        /// <summary>
        /// Three kinds: Login 0, Logout 1, Data 2. DataPacketTypes, FieldPacketTypes,
        /// SyncPacketTypes and RetcodePacketTypes are separate enums with their own numbering from
        /// 0.
        /// </summary>
        public enum PacketTypes
        {
            Login,
            Logout,
            Data,
        }

        /// <summary>
        /// Unpaused is 0, so a zero-initialized value reads as not paused. System is 1 and Player
        /// is 2.
        /// </summary>
        public enum PauseState
        {
            Unpaused,
            System,
            Player,
        }

        /// <summary>
        /// Success is 0, so a zero-initialized or unset value of this type reads as Success rather
        /// than Failure.
        /// </summary>
        public enum RetcodePacketTypes
        {
            Success,
            Failure,
        }

        /// <summary>
        /// Three targets numbered 0 to 2, with Units at 0 as the default.
        /// </summary>
        public enum RoomBuffTargets
        {
            Units,
            Bullets,
            Destructibles,
        }

        /// <summary>
        /// The topic tutorials, in the order of the tutorial list; Globals.tutorials_completed is
        /// indexed by it.
        /// </summary>
        public enum TutorialID
        {
            ControlsUI,
            EnemiesObjectsItems,
            BasicSpells,
            AdvancedSpells,
            Rooms,
            CharacterImprovement,
            AdvancedMechanics
        }

        /// <summary>
        /// The ten elements take 0 to 9 and count is 10. none, random, wild and Master have
        /// explicit values of 100 to 103, so they stay fixed when elements are added before count,
        /// as long as count stays below 100. Values from 11 to 99 have no name, and Enum.IsDefined
        /// is false for them.
        /// </summary>
        public enum Runes
        {
            Water,
            Fire,
            Air,
            Earth,
            Shock,
            Mind,
            Speed,
            Dark,
            Light,
            Entropy,
            /// <summary>
            /// count is 10. It is both the number of elements and the first value that is not an
            /// element; RuneCount returns it.
            /// </summary>
            count,

            /// <summary>
            /// none is 100, not 0. A zero-initialized Runes value is therefore Water, not none.
            /// </summary>
            none = 100,
            random = 101,
            wild = 102,
            /// <summary>
            /// The master rune the last bosses drop; no element of its own.
            /// </summary>
            Master = 103
        }

        /// <summary>
        /// Five states numbered 0 to 4. None is 0, so an untouched field reads as None rather than
        /// Lobby.
        /// </summary>
        public enum ScreenState
        {
            None,
            Lobby,
            CharSelect,
            GameScreen,
            ScoreScreen,
        }

        /// <summary>
        /// None is 0 and the default, Left is 1 and Right is 2. The enum is not Flags, so Left and
        /// Right cannot be held together by name.
        /// </summary>
        public enum SpellSelection
        {
            None,
            Left,
            Right,
        }

        /// <summary>
        /// A Flags enum with twelve single bits, from Damage = 1 up to Global = 2048. It has no
        /// zero member, so an empty tag set is the unnamed value 0. Tags combine by or: Damage |
        /// Projectile is 1 + 128 = 129, which ToString prints as "Damage, Projectile".
        /// </summary>
        [Flags]
        public enum SpellTags
        {
            Damage = 1 << 0,
            Buff = 1 << 1,
            Debuff = 1 << 2,
            AoE = 1 << 3,
            Zone = 1 << 4,
            Ultimate = 1 << 5,
            Instant = 1 << 6,
            Projectile = 1 << 7,
            Beam = 1 << 8,
            DoT = 1 << 9,
            Utility = 1 << 10,
            /// <summary>
            /// Global is 1 &lt;&lt; 11 = 2048, the highest bit defined. Another tag would take 1
            /// &lt;&lt; 12 = 4096.
            /// </summary>
            Global = 1 << 11,
        }

        /// <summary>
        /// Three targeting forms numbered 0 to 2, with FloatDirection at 0 as the default. This
        /// enum is separate from TargettingType below.
        /// </summary>
        public enum SpellTargetingType
        {
            FloatDirection,
            VectorOriginFloatDirection,
            VectorPosition,
        }

        /// <summary>
        /// Bullet is 0 and the default, BuffPlacer is 1 and DoWork is 2. The first two share names
        /// with MasterBulletList and MasterBuffPlacerList.
        /// </summary>
        public enum SpellType
        {
            Bullet,
            BuffPlacer,
            DoWork,
        }

        /// <summary>
        /// Twenty-two members numbered 0 to 21, from Chat at 0 to EnemyHP at 21. Reordering them
        /// renumbers every later member.
        /// </summary>
        public enum SyncPacketTypes
        {
            Chat,
            Player,
            PlayerHealth,
            Enemy,
            DestructibleDeath,
            BulletDeath,
            EnemyDeath,
            SpellShoot,
            BuffApplication,
            BuffDeath,
            BuffUpdate,
            GamePause,
            PickupDeath,
            PlayerDeath,
            Lobby,
            EnemyHit,
            DestructibleHit,
            WeaponSwap,
            Cooldown,
            SetCooldown,
            Bullet,
            EnemyHP,
        }
        
        /// <summary>
        /// Five members numbered 0 to 4, with Self at 0 as the default. This enum is distinct from
        /// SpellTargetingType above, with different members.
        /// </summary>
        public enum TargettingType
        {
            Self,
            Instant,
            World,
            Projectile,
            Ground,
        }

        /// <summary>
        /// A Flags enum whose nine tilesets take bits 0 to 8, so Cave is 1 and NetherRealm is 256;
        /// together they sum to 511. None is 0. A set holds a tileset when (set &amp; tileset) !=
        /// 0.
        /// </summary>
        [Flags]
        public enum Tilesets
        {
            None = 0,
            Cave = 1 << 0,
            Mine = 1 << 1,
            RootCave = 1 << 2,
            Ice = 1 << 3,
            Fire = 1 << 4,
            Ruin1 = 1 << 5,
            Infernal = 1 << 6,
            EvilAltar = 1 << 7,
            NetherRealm = 1 << 8,
            /// <summary>
            /// All is Int32.MaxValue, 2147483647: every bit except the sign bit. It therefore
            /// covers the nine named bits and the unused bits 9 to 30, so no or of named members
            /// equals All. ToString on 511 lists the nine names rather than "All", while a new
            /// tileset at 1 &lt;&lt; 9 is already inside All.
            /// </summary>
            All = Int32.MaxValue
        }

        /// <summary>
        /// Top is 0 and the default, Middle is 1 and Bottom is 2. It mirrors HAlign's 0-to-2 layout
        /// for the vertical axis.
        /// </summary>
        public enum VAlign
        {
            Top,
            Middle,
            Bottom
        }
    }
}
