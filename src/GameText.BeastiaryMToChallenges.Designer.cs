namespace Runers {
    internal partial class GameText {
        
        internal static string BeastiaryLibraryMasterFireMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterFireMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterFireMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterFireMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterLightMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterLightMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterLightMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterLightMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterMindMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterMindMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterMindMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterMindMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterShockMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterShockMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterShockMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterShockMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterSpeedMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterSpeedMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterSpeedMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterSpeedMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterWaterMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterWaterMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMasterWaterMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMasterWaterMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMetalBossDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMetalBossDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMetalBossName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMetalBossName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMetalBossTitle {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMetalBossTitle", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMindBoss2Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMindBoss2Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMindBoss2JacklockName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMindBoss2JacklockName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMindBoss2Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMindBoss2Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMindBoss2Title {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMindBoss2Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMindBoss3Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMindBoss3Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMindBoss3Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMindBoss3Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMindBoss3Title {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMindBoss3Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMudGolemDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMudGolemDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMudGolemName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMudGolemName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMysticStatueDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMysticStatueDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryMysticStatueName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryMysticStatueName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNecromancerDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNecromancerDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNecromancerName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNecromancerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNecroSkeletonDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNecroSkeletonDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNecroSkeletonName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNecroSkeletonName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNetherGatewayDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNetherGatewayDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNetherGatewayName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNetherGatewayName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceAirMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceAirMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceAirMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceAirMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceDarkMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceDarkMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceDarkMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceDarkMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceEarthMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceEarthMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceEarthMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceEarthMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceEntropyMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceEntropyMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceEntropyMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceEntropyMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceFireMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceFireMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceFireMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceFireMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceLightMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceLightMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceLightMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceLightMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceMindMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceMindMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceMindMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceMindMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceShockMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceShockMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceShockMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceShockMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceSpeedMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceSpeedMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceSpeedMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceSpeedMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceWaterMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceWaterMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryNoviceWaterMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryNoviceWaterMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryPhoenixRainMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryPhoenixRainMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryPoweredShrineDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryPoweredShrineDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryPoweredShrineName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryPoweredShrineName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryPushmonName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryPushmonName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryRabidRatName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryRabidRatName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryRatDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryRatDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryRatName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryRatName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryRatNestDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryRatNestDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryRatNestName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryRatNestName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryRedBonesDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryRedBonesDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryRedBonesName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryRedBonesName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryRockGolemDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryRockGolemDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryRockGolemName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryRockGolemName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryRumblerDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryRumblerDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryRumblerName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryRumblerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySaprolingName {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySaprolingName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShadowAssassinDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShadowAssassinDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShadowAssassinName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShadowAssassinName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShadowBeastName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShadowBeastName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShiftingVoidlingDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShiftingVoidlingDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShiftingVoidlingName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShiftingVoidlingName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockBoss3BlueName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockBoss3BlueName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockBoss3Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockBoss3Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockBoss3GreenName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockBoss3GreenName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockBoss3Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockBoss3Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockBoss3PillarName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockBoss3PillarName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockBoss3RedName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockBoss3RedName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockBoss3RodName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockBoss3RodName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockBoss3Title {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockBoss3Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockCrawlerDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockCrawlerDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockCrawlerName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockCrawlerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockHunterDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockHunterDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockHunterName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockHunterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockKnightDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockKnightDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShockKnightName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShockKnightName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShrineOfDestinyDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShrineOfDestinyDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShrineOfDestinyName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShrineOfDestinyName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShrineOfDestinyShieldName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShrineOfDestinyShieldName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShroudedNinjaDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShroudedNinjaDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryShroudedNinjaName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryShroudedNinjaName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySkeletonDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySkeletonDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySkeletonName {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySkeletonName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySlimeDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySlimeDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySlimeName {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySlimeName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySparkElementalDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySparkElementalDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySparkElementalName {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySparkElementalName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySpeedBoss1Description {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySpeedBoss1Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySpeedBoss1Name {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySpeedBoss1Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySpeedBoss1Title {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySpeedBoss1Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySpeedHunterDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySpeedHunterDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySpeedHunterName {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySpeedHunterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySpeedsterDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySpeedsterDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySpeedsterName {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySpeedsterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySpitefulWitchDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySpitefulWitchDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySpitefulWitchName {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySpitefulWitchName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryStonidesDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryStonidesDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryStonidesName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryStonidesName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryStormnadoName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryStormnadoName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySummonedZombieName {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySummonedZombieName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySummonerDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySummonerDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySummonerName {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySummonerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySwarmerDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySwarmerDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibrarySwarmerName {
            get {
                return ResourceManager.GetString("BeastiaryLibrarySwarmerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryTimeWraithDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryTimeWraithDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryTimeWraithName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryTimeWraithName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryTorchdimmerName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryTorchdimmerName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryTornadoiteName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryTornadoiteName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryTreantDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryTreantDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryTreantName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryTreantName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryTwinMageDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryTwinMageDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryTwinMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryTwinMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryUnstableVoidlingDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryUnstableVoidlingDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryUnstableVoidlingName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryUnstableVoidlingName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWaterBoss1Description {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWaterBoss1Description", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWaterBoss1GlobuleName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWaterBoss1GlobuleName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWaterBoss1Name {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWaterBoss1Name", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWaterBoss1Title {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWaterBoss1Title", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWaterSpiritName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWaterSpiritName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWhiteKnightDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWhiteKnightDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWhiteKnightName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWhiteKnightName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWildTreantDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWildTreantDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWildTreantName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWildTreantName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWindHunterDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWindHunterDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWindHunterName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWindHunterName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWraithlingName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWraithlingName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryWraithMageName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryWraithMageName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryYggdrasilBranchDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryYggdrasilBranchDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryYggdrasilBranchName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryYggdrasilBranchName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryZombieDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryZombieDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryZombieName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryZombieName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryZombieUnderlordDescription {
            get {
                return ResourceManager.GetString("BeastiaryLibraryZombieUnderlordDescription", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryZombieUnderlordName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryZombieUnderlordName", resourceCulture);
            }
        }
        
        internal static string BeastiaryLibraryZombName {
            get {
                return ResourceManager.GetString("BeastiaryLibraryZombName", resourceCulture);
            }
        }
        
        internal static string BeastiaryScreenTitle {
            get {
                return ResourceManager.GetString("BeastiaryScreenTitle", resourceCulture);
            }
        }
        
        internal static string BossUnlockableAchieved {
            get {
                return ResourceManager.GetString("BossUnlockableAchieved", resourceCulture);
            }
        }
        
        internal static string BuffDotDesc {
            get {
                return ResourceManager.GetString("BuffDotDesc", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryCritterHoedownDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryCritterHoedownDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryCritterHoedownName {
            get {
                return ResourceManager.GetString("ChallengeLibraryCritterHoedownName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryDireRatProblemDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryDireRatProblemDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryDireRatProblemName {
            get {
                return ResourceManager.GetString("ChallengeLibraryDireRatProblemName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryEarthOverloadDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryEarthOverloadDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryEarthOverloadName {
            get {
                return ResourceManager.GetString("ChallengeLibraryEarthOverloadName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryEarthSpikeAccuracyDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryEarthSpikeAccuracyDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryEarthSpikeAccuracyName {
            get {
                return ResourceManager.GetString("ChallengeLibraryEarthSpikeAccuracyName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryElasticActionDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryElasticActionDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryElasticActionName {
            get {
                return ResourceManager.GetString("ChallengeLibraryElasticActionName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryGreatBungeesOfFireDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryGreatBungeesOfFireDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryGreatBungeesOfFireName {
            get {
                return ResourceManager.GetString("ChallengeLibraryGreatBungeesOfFireName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryHallwayOfTrialsDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryHallwayOfTrialsDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryHallwayOfTrialsName {
            get {
                return ResourceManager.GetString("ChallengeLibraryHallwayOfTrialsName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryIcyHallwayOfTrialsDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryIcyHallwayOfTrialsDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryIcyHallwayOfTrialsName {
            get {
                return ResourceManager.GetString("ChallengeLibraryIcyHallwayOfTrialsName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryKnightsCouncilDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryKnightsCouncilDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryKnightsCouncilName {
            get {
                return ResourceManager.GetString("ChallengeLibraryKnightsCouncilName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryLaneControlDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryLaneControlDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryLaneControlName {
            get {
                return ResourceManager.GetString("ChallengeLibraryLaneControlName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryMissileTrajectoryDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryMissileTrajectoryDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryMissileTrajectoryName {
            get {
                return ResourceManager.GetString("ChallengeLibraryMissileTrajectoryName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryPhoenixRainstormDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryPhoenixRainstormDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryPhoenixRainstormName {
            get {
                return ResourceManager.GetString("ChallengeLibraryPhoenixRainstormName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryPusherDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryPusherDescription", resourceCulture);
            }
        }
    }
}
