namespace Runers {
    internal partial class GameText {

        internal static string BeastiaryLibraryBigSkeletonSummonName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryBigSkeletonSummonName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryBombadierDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryBombadierDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryBombadierName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryBombadierName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryBurrowerDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryBurrowerDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryBurrowerKingDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryBurrowerKingDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryBurrowerKingName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryBurrowerKingName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryBurrowerName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryBurrowerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryBurrowerScoutDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryBurrowerScoutDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryBurrowerScoutName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryBurrowerScoutName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryChaosHunterDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryChaosHunterDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryChaosHunterName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryChaosHunterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryChaosKnightDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryChaosKnightDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryChaosKnightName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryChaosKnightName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryConsumingSlimeDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryConsumingSlimeDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryConsumingSlimeName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryConsumingSlimeName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryCrawlerDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryCrawlerDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryCrawlerMamaDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryCrawlerMamaDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryCrawlerMamaName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryCrawlerMamaName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryCrawlerName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryCrawlerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryCursedBeingDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryCursedBeingDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryCursedBeingName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryCursedBeingName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDark3AlternateWraithName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDark3AlternateWraithName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDark3ShadowWraithName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDark3ShadowWraithName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkBoss2Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkBoss2Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkBoss2Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkBoss2Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkBoss3Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkBoss3Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkBoss3Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkBoss3Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkBoss3Title {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkBoss3Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkCrawlerDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkCrawlerDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkCrawlerName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkCrawlerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkHunterDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkHunterDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkHunterName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkHunterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkImpDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkImpDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkImpName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkImpName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkKnightDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkKnightDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkKnightName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkKnightName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkSpiritDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkSpiritDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryDarkSpiritName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryDarkSpiritName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthBoss2Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthBoss2Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthBoss2Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthBoss2Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthBoss2SpitBallName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthBoss2SpitBallName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthBoss2Title {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthBoss2Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthBoss3Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthBoss3Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthBoss3MinionName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthBoss3MinionName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthBoss3Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthBoss3Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthBoss3Title {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthBoss3Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthElementalDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthElementalDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthElementalName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthElementalName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthHunterDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthHunterDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEarthHunterName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEarthHunterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEntropyBoss1Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEntropyBoss1Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEntropyBoss1EyeballName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEntropyBoss1EyeballName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEntropyBoss1Grudge {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEntropyBoss1Grudge", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEntropyBoss1Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEntropyBoss1Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEntropyBoss1Title {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEntropyBoss1Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEntropyElementalDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEntropyElementalDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEntropyElementalName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEntropyElementalName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEruptionWarlockName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEruptionWarlockName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEssenceOfAirDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEssenceOfAirDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEssenceOfAirName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEssenceOfAirName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEtherElementalDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEtherElementalDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryEtherElementalName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryEtherElementalName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFakePlayerName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFakePlayerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFinalBossDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFinalBossDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFinalBossName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFinalBossName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFinalBossTitle {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFinalBossTitle", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFirebornVoidlingDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFirebornVoidlingDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFirebornVoidlingName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFirebornVoidlingName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireBoss1Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireBoss1Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireBoss1Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireBoss1Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireBoss1Title {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireBoss1Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireBoss2Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireBoss2Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireBoss2LongName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireBoss2LongName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireBoss2MidName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireBoss2MidName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireBoss2Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireBoss2Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireBoss2ShortName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireBoss2ShortName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireBoss2Title {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireBoss2Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireKnightDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireKnightDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireKnightName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireKnightName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireSpiritDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireSpiritDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFireSpiritName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFireSpiritName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFlameEaterName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFlameEaterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFlameHunterDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFlameHunterDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFlameHunterName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFlameHunterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFlamePuddleName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFlamePuddleName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFlameVoidlingDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFlameVoidlingDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFlameVoidlingName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFlameVoidlingName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFloatingBrainDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFloatingBrainDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFloatingBrainName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFloatingBrainName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFocusedWitchDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFocusedWitchDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryFocusedWitchName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryFocusedWitchName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryGasCloudDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryGasCloudDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryGasCloudName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryGasCloudName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryGiantRatDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryGiantRatDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryGiantRatName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryGiantRatName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryGooBallName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryGooBallName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryGreaterDarkSpiritDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryGreaterDarkSpiritDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryGreaterDarkSpiritLauncherName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryGreaterDarkSpiritLauncherName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryGreaterDarkSpiritName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryGreaterDarkSpiritName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHatchetZombieDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHatchetZombieDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHatchetZombieName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHatchetZombieName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHauntingSpiritDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHauntingSpiritDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHauntingSpiritName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHauntingSpiritName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHellBatDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHellBatDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHellBatName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHellBatName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHellfireCrawlerDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHellfireCrawlerDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHellfireCrawlerName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHellfireCrawlerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHellPortalDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHellPortalDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHellPortalName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHellPortalName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHermitDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHermitDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHermitName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHermitName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHiddenHunterDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHiddenHunterDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHiddenHunterName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHiddenHunterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHunterDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHunterDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryHunterName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryHunterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryIceCloudName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryIceCloudName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryIceKnightDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryIceKnightDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryIceKnightName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryIceKnightName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryIcePhoenixDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryIcePhoenixDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryIcePhoenixName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryIcePhoenixName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryIcyVoidlingDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryIcyVoidlingDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryIcyVoildingName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryIcyVoildingName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryImpDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryImpDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryImpName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryImpName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryImpPrimeDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryImpPrimeDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryImpPrimeName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryImpPrimeName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryImpStatueName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryImpStatueName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanAirMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanAirMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanAirMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanAirMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanDarkMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanDarkMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanDarkMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanDarkMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanEarthMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanEarthMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanEarthMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanEarthMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanEntropyMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanEntropyMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanEntropyMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanEntropyMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanFireMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanFireMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanFireMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanFireMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanLightMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanLightMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanLightMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanLightMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanMindMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanMindMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanMindMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanMindMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanShockMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanShockMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanShockMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanShockMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanSpeedMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanSpeedMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanSpeedMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanSpeedMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanWaterMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanWaterMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryJourneymanWaterMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryJourneymanWaterMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightBoss2Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightBoss2Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightBoss2GhostOneName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightBoss2GhostOneName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightBoss2GhostTwoName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightBoss2GhostTwoName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightBoss2Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightBoss2Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightBoss2PaladinOneName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightBoss2PaladinOneName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightBoss2PaladinThreeName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightBoss2PaladinThreeName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightBoss2PaladinTwoName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightBoss2PaladinTwoName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightBoss2Title {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightBoss2Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightElementalDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightElementalDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightElementalName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightElementalName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightHunterDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightHunterDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightHunterName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightHunterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryLightningCloudName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryLightningCloudName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMagnetCrawlerDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMagnetCrawlerDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMagnetCrawlerName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMagnetCrawlerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterAirMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterAirMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterAirMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterAirMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterDarkMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterDarkMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterDarkMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterDarkMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterEarthMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterEarthMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterEarthMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterEarthMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterEntropyMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterEntropyMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterEntropyMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterEntropyMageName", resourceCulture);
            }
        }
    }
}
