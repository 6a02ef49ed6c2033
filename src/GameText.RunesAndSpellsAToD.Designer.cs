namespace Runers {
    internal partial class GameText {
        
        internal static string RuneEarthType {
            get {
                return ResourceManager.GetString("RuneEarthType", resourceCulture);
            }
        }
        
        internal static string RuneEntropyName {
            get {
                return ResourceManager.GetString("RuneEntropyName", resourceCulture);
            }
        }
        
        internal static string RuneEntropyType {
            get {
                return ResourceManager.GetString("RuneEntropyType", resourceCulture);
            }
        }
        
        internal static string RuneFireName {
            get {
                return ResourceManager.GetString("RuneFireName", resourceCulture);
            }
        }
        
        internal static string RuneFireType {
            get {
                return ResourceManager.GetString("RuneFireType", resourceCulture);
            }
        }
        
        internal static string RuneLightName {
            get {
                return ResourceManager.GetString("RuneLightName", resourceCulture);
            }
        }
        
        internal static string RuneLightType {
            get {
                return ResourceManager.GetString("RuneLightType", resourceCulture);
            }
        }
        
        internal static string RuneMasterName {
            get {
                return ResourceManager.GetString("RuneMasterName", resourceCulture);
            }
        }
        
        internal static string RuneMasterType {
            get {
                return ResourceManager.GetString("RuneMasterType", resourceCulture);
            }
        }
        
        internal static string RuneMindName {
            get {
                return ResourceManager.GetString("RuneMindName", resourceCulture);
            }
        }
        
        internal static string RuneMindType {
            get {
                return ResourceManager.GetString("RuneMindType", resourceCulture);
            }
        }
        
        internal static string RuneModPrefixBulletDuration {
            get {
                return ResourceManager.GetString("RuneModPrefixBulletDuration", resourceCulture);
            }
        }
        
        internal static string RuneModPrefixBulletSize {
            get {
                return ResourceManager.GetString("RuneModPrefixBulletSize", resourceCulture);
            }
        }
        
        internal static string RuneModPrefixCooldown {
            get {
                return ResourceManager.GetString("RuneModPrefixCooldown", resourceCulture);
            }
        }
        
        internal static string RuneModPrefixDamageOutput {
            get {
                return ResourceManager.GetString("RuneModPrefixDamageOutput", resourceCulture);
            }
        }
        
        internal static string RuneModPrefixKnockback {
            get {
                return ResourceManager.GetString("RuneModPrefixKnockback", resourceCulture);
            }
        }
        
        internal static string RuneModSuffixBulletSpeed {
            get {
                return ResourceManager.GetString("RuneModSuffixBulletSpeed", resourceCulture);
            }
        }
        
        internal static string RuneShockName {
            get {
                return ResourceManager.GetString("RuneShockName", resourceCulture);
            }
        }
        
        internal static string RuneShockType {
            get {
                return ResourceManager.GetString("RuneShockType", resourceCulture);
            }
        }
        
        internal static string RuneSpeedName {
            get {
                return ResourceManager.GetString("RuneSpeedName", resourceCulture);
            }
        }
        
        internal static string RuneSpeedType {
            get {
                return ResourceManager.GetString("RuneSpeedType", resourceCulture);
            }
        }
        
        internal static string RuneWaterName {
            get {
                return ResourceManager.GetString("RuneWaterName", resourceCulture);
            }
        }
        
        internal static string RuneWaterType {
            get {
                return ResourceManager.GetString("RuneWaterType", resourceCulture);
            }
        }
        
        internal static string ScreenAllFilter {
            get {
                return ResourceManager.GetString("ScreenAllFilter", resourceCulture);
            }
        }
        
        internal static string ScreenCompleteFilter {
            get {
                return ResourceManager.GetString("ScreenCompleteFilter", resourceCulture);
            }
        }
        
        internal static string ScreenIncompleteFilter {
            get {
                return ResourceManager.GetString("ScreenIncompleteFilter", resourceCulture);
            }
        }
        
        internal static string ScreenLockedFilter {
            get {
                return ResourceManager.GetString("ScreenLockedFilter", resourceCulture);
            }
        }
        
        internal static string SepllNorlanorSurpriseDescription {
            get {
                return ResourceManager.GetString("SepllNorlanorSurpriseDescription", resourceCulture);
            }
        }
        
        internal static string SpellAbsorbDescription {
            get {
                return ResourceManager.GetString("SpellAbsorbDescription", resourceCulture);
            }
        }
        
        internal static string SpellAbsorbName {
            get {
                return ResourceManager.GetString("SpellAbsorbName", resourceCulture);
            }
        }
        
        internal static string SpellAdaptDescription {
            get {
                return ResourceManager.GetString("SpellAdaptDescription", resourceCulture);
            }
        }
        
        internal static string SpellAdaptName {
            get {
                return ResourceManager.GetString("SpellAdaptName", resourceCulture);
            }
        }
        
        internal static string SpellAdaptPrime {
            get {
                return ResourceManager.GetString("SpellAdaptPrime", resourceCulture);
            }
        }
        
        internal static string SpellAdaptSecLevels {
            get {
                return ResourceManager.GetString("SpellAdaptSecLevels", resourceCulture);
            }
        }
        
        internal static string SpellAffectsCasterNote {
            get {
                return ResourceManager.GetString("SpellAffectsCasterNote", resourceCulture);
            }
        }
        
        internal static string SpellAgonyDescription {
            get {
                return ResourceManager.GetString("SpellAgonyDescription", resourceCulture);
            }
        }
        
        internal static string SpellAgonyName {
            get {
                return ResourceManager.GetString("SpellAgonyName", resourceCulture);
            }
        }
        
        internal static string SpellAirFieldDescription {
            get {
                return ResourceManager.GetString("SpellAirFieldDescription", resourceCulture);
            }
        }
        
        internal static string SpellAirFieldName {
            get {
                return ResourceManager.GetString("SpellAirFieldName", resourceCulture);
            }
        }
        
        internal static string SpellAirWaveDescription {
            get {
                return ResourceManager.GetString("SpellAirWaveDescription", resourceCulture);
            }
        }
        
        internal static string SpellAirWaveName {
            get {
                return ResourceManager.GetString("SpellAirWaveName", resourceCulture);
            }
        }
        
        internal static string SpellAllocateDefensesDescription {
            get {
                return ResourceManager.GetString("SpellAllocateDefensesDescription", resourceCulture);
            }
        }
        
        internal static string SpellAllocateDefensesName {
            get {
                return ResourceManager.GetString("SpellAllocateDefensesName", resourceCulture);
            }
        }
        
        internal static string SpellAmethystGuardianDescription {
            get {
                return ResourceManager.GetString("SpellAmethystGuardianDescription", resourceCulture);
            }
        }
        
        internal static string SpellAmethystGuardianName {
            get {
                return ResourceManager.GetString("SpellAmethystGuardianName", resourceCulture);
            }
        }
        
        internal static string SpellAmethystGuardianNote1 {
            get {
                return ResourceManager.GetString("SpellAmethystGuardianNote1", resourceCulture);
            }
        }
        
        internal static string SpellAmethystGuardianNote2 {
            get {
                return ResourceManager.GetString("SpellAmethystGuardianNote2", resourceCulture);
            }
        }
        
        internal static string SpellAmethystGuardianSpellDescription {
            get {
                return ResourceManager.GetString("SpellAmethystGuardianSpellDescription", resourceCulture);
            }
        }
        
        internal static string SpellAmethystGuardianSpellName {
            get {
                return ResourceManager.GetString("SpellAmethystGuardianSpellName", resourceCulture);
            }
        }
        
        internal static string SpellAquaDevilsDescription {
            get {
                return ResourceManager.GetString("SpellAquaDevilsDescription", resourceCulture);
            }
        }
        
        internal static string SpellAquaDevilsName {
            get {
                return ResourceManager.GetString("SpellAquaDevilsName", resourceCulture);
            }
        }
        
        internal static string SpellArcaneWatchersDescription {
            get {
                return ResourceManager.GetString("SpellArcaneWatchersDescription", resourceCulture);
            }
        }
        
        internal static string SpellArcaneWatchersName {
            get {
                return ResourceManager.GetString("SpellArcaneWatchersName", resourceCulture);
            }
        }
        
        internal static string SpellArcticCreaturesDescription {
            get {
                return ResourceManager.GetString("SpellArcticCreaturesDescription", resourceCulture);
            }
        }
        
        internal static string SpellArcticCreaturesName {
            get {
                return ResourceManager.GetString("SpellArcticCreaturesName", resourceCulture);
            }
        }
        
        internal static string SpellAssuranceDescription {
            get {
                return ResourceManager.GetString("SpellAssuranceDescription", resourceCulture);
            }
        }
        
        internal static string SpellAssuranceName {
            get {
                return ResourceManager.GetString("SpellAssuranceName", resourceCulture);
            }
        }
        
        internal static string SpellAuraStealDescription {
            get {
                return ResourceManager.GetString("SpellAuraStealDescription", resourceCulture);
            }
        }
        
        internal static string SpellAuraStealName {
            get {
                return ResourceManager.GetString("SpellAuraStealName", resourceCulture);
            }
        }
        
        internal static string SpellBallAndChainDescription {
            get {
                return ResourceManager.GetString("SpellBallAndChainDescription", resourceCulture);
            }
        }
        
        internal static string SpellBallAndChainName {
            get {
                return ResourceManager.GetString("SpellBallAndChainName", resourceCulture);
            }
        }
        
        internal static string SpellBandageBlockBuffDescription {
            get {
                return ResourceManager.GetString("SpellBandageBlockBuffDescription", resourceCulture);
            }
        }
        
        internal static string SpellBandageBlockDescription {
            get {
                return ResourceManager.GetString("SpellBandageBlockDescription", resourceCulture);
            }
        }
        
        internal static string SpellBandageBlockName {
            get {
                return ResourceManager.GetString("SpellBandageBlockName", resourceCulture);
            }
        }
        
        internal static string SpellBanishDescription {
            get {
                return ResourceManager.GetString("SpellBanishDescription", resourceCulture);
            }
        }
        
        internal static string SpellBanishEffectNote {
            get {
                return ResourceManager.GetString("SpellBanishEffectNote", resourceCulture);
            }
        }
        
        internal static string SpellBanishName {
            get {
                return ResourceManager.GetString("SpellBanishName", resourceCulture);
            }
        }
        
        internal static string SpellBeaconDescription {
            get {
                return ResourceManager.GetString("SpellBeaconDescription", resourceCulture);
            }
        }
        
        internal static string SpellBeaconName {
            get {
                return ResourceManager.GetString("SpellBeaconName", resourceCulture);
            }
        }
        
        internal static string SpellBitingEchoesDescription {
            get {
                return ResourceManager.GetString("SpellBitingEchoesDescription", resourceCulture);
            }
        }
        
        internal static string SpellBitingEchoesName {
            get {
                return ResourceManager.GetString("SpellBitingEchoesName", resourceCulture);
            }
        }
        
        internal static string SpellBlackWindDescription {
            get {
                return ResourceManager.GetString("SpellBlackWindDescription", resourceCulture);
            }
        }
        
        internal static string SpellBlackWindName {
            get {
                return ResourceManager.GetString("SpellBlackWindName", resourceCulture);
            }
        }
        
        internal static string SpellBladestormDescription {
            get {
                return ResourceManager.GetString("SpellBladestormDescription", resourceCulture);
            }
        }
        
        internal static string SpellBladestormName {
            get {
                return ResourceManager.GetString("SpellBladestormName", resourceCulture);
            }
        }
        
        internal static string SpellBlowoutDescription {
            get {
                return ResourceManager.GetString("SpellBlowoutDescription", resourceCulture);
            }
        }
        
        internal static string SpellBlowoutName {
            get {
                return ResourceManager.GetString("SpellBlowoutName", resourceCulture);
            }
        }
        
        internal static string SpellBolterangDescription {
            get {
                return ResourceManager.GetString("SpellBolterangDescription", resourceCulture);
            }
        }
        
        internal static string SpellBolterangName {
            get {
                return ResourceManager.GetString("SpellBolterangName", resourceCulture);
            }
        }
        
        internal static string SpellBonetropsName {
            get {
                return ResourceManager.GetString("SpellBonetropsName", resourceCulture);
            }
        }
        
        internal static string SpellBoonTransfusionDescription {
            get {
                return ResourceManager.GetString("SpellBoonTransfusionDescription", resourceCulture);
            }
        }
        
        internal static string SpellBoonTransfusionName {
            get {
                return ResourceManager.GetString("SpellBoonTransfusionName", resourceCulture);
            }
        }
        
        internal static string SpellBrimstoneDescription {
            get {
                return ResourceManager.GetString("SpellBrimstoneDescription", resourceCulture);
            }
        }
        
        internal static string SpellBrimstoneName {
            get {
                return ResourceManager.GetString("SpellBrimstoneName", resourceCulture);
            }
        }
        
        internal static string SpellBrittleBoulderDescription {
            get {
                return ResourceManager.GetString("SpellBrittleBoulderDescription", resourceCulture);
            }
        }
        
        internal static string SpellBrittleBoulderName {
            get {
                return ResourceManager.GetString("SpellBrittleBoulderName", resourceCulture);
            }
        }
        
        internal static string SpellBrittleBoulderNote1 {
            get {
                return ResourceManager.GetString("SpellBrittleBoulderNote1", resourceCulture);
            }
        }
        
        internal static string SpellBubbleDescription {
            get {
                return ResourceManager.GetString("SpellBubbleDescription", resourceCulture);
            }
        }
        
        internal static string SpellBubbleName {
            get {
                return ResourceManager.GetString("SpellBubbleName", resourceCulture);
            }
        }
        
        internal static string SpellBuffIncreaseMoveSpeed {
            get {
                return ResourceManager.GetString("SpellBuffIncreaseMoveSpeed", resourceCulture);
            }
        }
        
        internal static string SpellBuffPrimaryRunesLowered {
            get {
                return ResourceManager.GetString("SpellBuffPrimaryRunesLowered", resourceCulture);
            }
        }
        
        internal static string SpellBungeeDescription {
            get {
                return ResourceManager.GetString("SpellBungeeDescription", resourceCulture);
            }
        }
        
        internal static string SpellBungeeName {
            get {
                return ResourceManager.GetString("SpellBungeeName", resourceCulture);
            }
        }
        
        internal static string SpellBurningDashBuffDescription1 {
            get {
                return ResourceManager.GetString("SpellBurningDashBuffDescription1", resourceCulture);
            }
        }
        
        internal static string SpellBurningDashDescription {
            get {
                return ResourceManager.GetString("SpellBurningDashDescription", resourceCulture);
            }
        }
        
        internal static string SpellBurningDashName {
            get {
                return ResourceManager.GetString("SpellBurningDashName", resourceCulture);
            }
        }
        
        internal static string SpellBurstDashDescription {
            get {
                return ResourceManager.GetString("SpellBurstDashDescription", resourceCulture);
            }
        }
        
        internal static string SpellBurstDashName {
            get {
                return ResourceManager.GetString("SpellBurstDashName", resourceCulture);
            }
        }
        
        internal static string SpellBusterBangDescription {
            get {
                return ResourceManager.GetString("SpellBusterBangDescription", resourceCulture);
            }
        }
        
        internal static string SpellBusterBangName {
            get {
                return ResourceManager.GetString("SpellBusterBangName", resourceCulture);
            }
        }
        
        internal static string SpellCaltropsDescription {
            get {
                return ResourceManager.GetString("SpellCaltropsDescription", resourceCulture);
            }
        }
        
        internal static string SpellCaltropsName {
            get {
                return ResourceManager.GetString("SpellCaltropsName", resourceCulture);
            }
        }
        
        internal static string SpellCarapaceDescription {
            get {
                return ResourceManager.GetString("SpellCarapaceDescription", resourceCulture);
            }
        }
        
        internal static string SpellCarapaceName {
            get {
                return ResourceManager.GetString("SpellCarapaceName", resourceCulture);
            }
        }
        
        internal static string SpellCardinalTransectionDescription {
            get {
                return ResourceManager.GetString("SpellCardinalTransectionDescription", resourceCulture);
            }
        }
        
        internal static string SpellCardinalTransectionName {
            get {
                return ResourceManager.GetString("SpellCardinalTransectionName", resourceCulture);
            }
        }
        
        internal static string SpellCataclysmDescription {
            get {
                return ResourceManager.GetString("SpellCataclysmDescription", resourceCulture);
            }
        }
        
        internal static string SpellCataclysmName {
            get {
                return ResourceManager.GetString("SpellCataclysmName", resourceCulture);
            }
        }
        
        internal static string SpellChainBurstDescription {
            get {
                return ResourceManager.GetString("SpellChainBurstDescription", resourceCulture);
            }
        }
        
        internal static string SpellChainBurstName {
            get {
                return ResourceManager.GetString("SpellChainBurstName", resourceCulture);
            }
        }
        
        internal static string SpellChainLightningDescription {
            get {
                return ResourceManager.GetString("SpellChainLightningDescription", resourceCulture);
            }
        }
        
        internal static string SpellChainLightningLoss {
            get {
                return ResourceManager.GetString("SpellChainLightningLoss", resourceCulture);
            }
        }
        
        internal static string SpellChainLightningName {
            get {
                return ResourceManager.GetString("SpellChainLightningName", resourceCulture);
            }
        }
        
        internal static string SpellChainLightningNote1 {
            get {
                return ResourceManager.GetString("SpellChainLightningNote1", resourceCulture);
            }
        }
        
        internal static string SpellChakramSweepDescription {
            get {
                return ResourceManager.GetString("SpellChakramSweepDescription", resourceCulture);
            }
        }
        
        internal static string SpellChakramSweepName {
            get {
                return ResourceManager.GetString("SpellChakramSweepName", resourceCulture);
            }
        }
        
        internal static string SpellChaosBoltDescription {
            get {
                return ResourceManager.GetString("SpellChaosBoltDescription", resourceCulture);
            }
        }
        
        internal static string SpellChaosBoltName {
            get {
                return ResourceManager.GetString("SpellChaosBoltName", resourceCulture);
            }
        }
        
        internal static string SpellChaosSlumberDescription {
            get {
                return ResourceManager.GetString("SpellChaosSlumberDescription", resourceCulture);
            }
        }
        
        internal static string SpellChaosSlumberName {
            get {
                return ResourceManager.GetString("SpellChaosSlumberName", resourceCulture);
            }
        }
        
        internal static string SpellChaosWillBuff {
            get {
                return ResourceManager.GetString("SpellChaosWillBuff", resourceCulture);
            }
        }
        
        internal static string SpellChaosWillDescription {
            get {
                return ResourceManager.GetString("SpellChaosWillDescription", resourceCulture);
            }
        }
        
        internal static string SpellChaosWillName {
            get {
                return ResourceManager.GetString("SpellChaosWillName", resourceCulture);
            }
        }
        
        internal static string SpellChaosWillNote1 {
            get {
                return ResourceManager.GetString("SpellChaosWillNote1", resourceCulture);
            }
        }
        
        internal static string SpellChaoticPutreficationName {
            get {
                return ResourceManager.GetString("SpellChaoticPutreficationName", resourceCulture);
            }
        }
        
        internal static string SpellChaoticPutreficationNote1 {
            get {
                return ResourceManager.GetString("SpellChaoticPutreficationNote1", resourceCulture);
            }
        }
        
        internal static string SpellChaoticPutreficiationDescription {
            get {
                return ResourceManager.GetString("SpellChaoticPutreficiationDescription", resourceCulture);
            }
        }
        
        internal static string SpellChaoticRainName {
            get {
                return ResourceManager.GetString("SpellChaoticRainName", resourceCulture);
            }
        }
        
        internal static string SpellChargeBuffDescription {
            get {
                return ResourceManager.GetString("SpellChargeBuffDescription", resourceCulture);
            }
        }
        
        internal static string SpellChargeDescription {
            get {
                return ResourceManager.GetString("SpellChargeDescription", resourceCulture);
            }
        }
        
        internal static string SpellChargeName {
            get {
                return ResourceManager.GetString("SpellChargeName", resourceCulture);
            }
        }
        
        internal static string SpellClarityDescription {
            get {
                return ResourceManager.GetString("SpellClarityDescription", resourceCulture);
            }
        }
        
        internal static string SpellClarityName {
            get {
                return ResourceManager.GetString("SpellClarityName", resourceCulture);
            }
        }
        
        internal static string SpellCleanseDescription {
            get {
                return ResourceManager.GetString("SpellCleanseDescription", resourceCulture);
            }
        }
        
        internal static string SpellCleanseName {
            get {
                return ResourceManager.GetString("SpellCleanseName", resourceCulture);
            }
        }
        
        internal static string SpellCloakOfShadowsDescription {
            get {
                return ResourceManager.GetString("SpellCloakOfShadowsDescription", resourceCulture);
            }
        }
        
        internal static string SpellCloakOfShadowsName {
            get {
                return ResourceManager.GetString("SpellCloakOfShadowsName", resourceCulture);
            }
        }
        
        internal static string SpellCombustionZoneDescription {
            get {
                return ResourceManager.GetString("SpellCombustionZoneDescription", resourceCulture);
            }
        }
        
        internal static string SpellCombustionZoneName {
            get {
                return ResourceManager.GetString("SpellCombustionZoneName", resourceCulture);
            }
        }
        
        internal static string SpellCompactionDescription {
            get {
                return ResourceManager.GetString("SpellCompactionDescription", resourceCulture);
            }
        }
        
        internal static string SpellCompactionName {
            get {
                return ResourceManager.GetString("SpellCompactionName", resourceCulture);
            }
        }
        
        internal static string SpellConsumingGasDescription {
            get {
                return ResourceManager.GetString("SpellConsumingGasDescription", resourceCulture);
            }
        }
        
        internal static string SpellConsumingGasName {
            get {
                return ResourceManager.GetString("SpellConsumingGasName", resourceCulture);
            }
        }
        
        internal static string SpellContagionDescription {
            get {
                return ResourceManager.GetString("SpellContagionDescription", resourceCulture);
            }
        }
        
        internal static string SpellContagionName {
            get {
                return ResourceManager.GetString("SpellContagionName", resourceCulture);
            }
        }
        
        internal static string SpellCorruptionDescription {
            get {
                return ResourceManager.GetString("SpellCorruptionDescription", resourceCulture);
            }
        }
        
        internal static string SpellCorruptionName {
            get {
                return ResourceManager.GetString("SpellCorruptionName", resourceCulture);
            }
        }
        
        internal static string SpellCosmicStarDescription {
            get {
                return ResourceManager.GetString("SpellCosmicStarDescription", resourceCulture);
            }
        }
        
        internal static string SpellCosmicStarName {
            get {
                return ResourceManager.GetString("SpellCosmicStarName", resourceCulture);
            }
        }
        
        internal static string SpellCowardsCastDescription {
            get {
                return ResourceManager.GetString("SpellCowardsCastDescription", resourceCulture);
            }
        }
        
        internal static string SpellCowardsCastName {
            get {
                return ResourceManager.GetString("SpellCowardsCastName", resourceCulture);
            }
        }
        
        internal static string SpellCreationShotDescription {
            get {
                return ResourceManager.GetString("SpellCreationShotDescription", resourceCulture);
            }
        }
        
        internal static string SpellCreationShotName {
            get {
                return ResourceManager.GetString("SpellCreationShotName", resourceCulture);
            }
        }
        
        internal static string SpellCripplingPoisonDescription {
            get {
                return ResourceManager.GetString("SpellCripplingPoisonDescription", resourceCulture);
            }
        }
        
        internal static string SpellCripplingPoisonName {
            get {
                return ResourceManager.GetString("SpellCripplingPoisonName", resourceCulture);
            }
        }
        
        internal static string SpellCrowdCrasherDescription {
            get {
                return ResourceManager.GetString("SpellCrowdCrasherDescription", resourceCulture);
            }
        }
        
        internal static string SpellCrowdCrasherName {
            get {
                return ResourceManager.GetString("SpellCrowdCrasherName", resourceCulture);
            }
        }
        
        internal static string SpellCrystalShardsDescription {
            get {
                return ResourceManager.GetString("SpellCrystalShardsDescription", resourceCulture);
            }
        }
        
        internal static string SpellCrystalShardsName {
            get {
                return ResourceManager.GetString("SpellCrystalShardsName", resourceCulture);
            }
        }
        
        internal static string SpellCrystalSphereDescription {
            get {
                return ResourceManager.GetString("SpellCrystalSphereDescription", resourceCulture);
            }
        }
        
        internal static string SpellCrystalSphereName {
            get {
                return ResourceManager.GetString("SpellCrystalSphereName", resourceCulture);
            }
        }
        
        internal static string SpellCullBuff {
            get {
                return ResourceManager.GetString("SpellCullBuff", resourceCulture);
            }
        }
        
        internal static string SpellCullDescription {
            get {
                return ResourceManager.GetString("SpellCullDescription", resourceCulture);
            }
        }
        
        internal static string SpellCullName {
            get {
                return ResourceManager.GetString("SpellCullName", resourceCulture);
            }
        }
        
        internal static string SpellCurrentDescription {
            get {
                return ResourceManager.GetString("SpellCurrentDescription", resourceCulture);
            }
        }
        
        internal static string SpellCurrentName {
            get {
                return ResourceManager.GetString("SpellCurrentName", resourceCulture);
            }
        }
        
        internal static string SpellCurseOfPrevnickDescription {
            get {
                return ResourceManager.GetString("SpellCurseOfPrevnickDescription", resourceCulture);
            }
        }
        
        internal static string SpellCurseOfPrevnickName {
            get {
                return ResourceManager.GetString("SpellCurseOfPrevnickName", resourceCulture);
            }
        }
        
        internal static string SpellCurseTransfusionDescription {
            get {
                return ResourceManager.GetString("SpellCurseTransfusionDescription", resourceCulture);
            }
        }
        
        internal static string SpellCurseTransfusionName {
            get {
                return ResourceManager.GetString("SpellCurseTransfusionName", resourceCulture);
            }
        }
        
        internal static string SpellDangerZoneDescription {
            get {
                return ResourceManager.GetString("SpellDangerZoneDescription", resourceCulture);
            }
        }
        
        internal static string SpellDangerZoneName {
            get {
                return ResourceManager.GetString("SpellDangerZoneName", resourceCulture);
            }
        }
        
        internal static string SpellDarkbowDescription {
            get {
                return ResourceManager.GetString("SpellDarkbowDescription", resourceCulture);
            }
        }
        
        internal static string SpellDarkbowName {
            get {
                return ResourceManager.GetString("SpellDarkbowName", resourceCulture);
            }
        }
        
        internal static string SpellDarkbowNote1 {
            get {
                return ResourceManager.GetString("SpellDarkbowNote1", resourceCulture);
            }
        }
        
        internal static string SpellDarkCallingDescription {
            get {
                return ResourceManager.GetString("SpellDarkCallingDescription", resourceCulture);
            }
        }
        
        internal static string SpellDarkCallingName {
            get {
                return ResourceManager.GetString("SpellDarkCallingName", resourceCulture);
            }
        }
        
        internal static string SpellDarkCrystalDescription {
            get {
                return ResourceManager.GetString("SpellDarkCrystalDescription", resourceCulture);
            }
        }
        
        internal static string SpellDarkCrystalName {
            get {
                return ResourceManager.GetString("SpellDarkCrystalName", resourceCulture);
            }
        }
        
        internal static string SpellDarkFrontDescription {
            get {
                return ResourceManager.GetString("SpellDarkFrontDescription", resourceCulture);
            }
        }
        
        internal static string SpellDarkFrontName {
            get {
                return ResourceManager.GetString("SpellDarkFrontName", resourceCulture);
            }
        }
        
        internal static string SpellDarkManifestationDescription {
            get {
                return ResourceManager.GetString("SpellDarkManifestationDescription", resourceCulture);
            }
        }
        
        internal static string SpellDarkManifestationManifests {
            get {
                return ResourceManager.GetString("SpellDarkManifestationManifests", resourceCulture);
            }
        }
        
        internal static string SpellDarkManifestationName {
            get {
                return ResourceManager.GetString("SpellDarkManifestationName", resourceCulture);
            }
        }
        
        internal static string SpellDarkRiftDescription {
            get {
                return ResourceManager.GetString("SpellDarkRiftDescription", resourceCulture);
            }
        }
        
        internal static string SpellDarkRiftName {
            get {
                return ResourceManager.GetString("SpellDarkRiftName", resourceCulture);
            }
        }
        
        internal static string SpellDarkScytheDescription {
            get {
                return ResourceManager.GetString("SpellDarkScytheDescription", resourceCulture);
            }
        }
        
        internal static string SpellDarkScytheName {
            get {
                return ResourceManager.GetString("SpellDarkScytheName", resourceCulture);
            }
        }
        
        internal static string SpellDegredationDescription {
            get {
                return ResourceManager.GetString("SpellDegredationDescription", resourceCulture);
            }
        }
        
        internal static string SpellDegredationName {
            get {
                return ResourceManager.GetString("SpellDegredationName", resourceCulture);
            }
        }
        
        internal static string SpellDeificStrikeBuffDescription {
            get {
                return ResourceManager.GetString("SpellDeificStrikeBuffDescription", resourceCulture);
            }
        }
        
        internal static string SpellDeificStrikeDescription {
            get {
                return ResourceManager.GetString("SpellDeificStrikeDescription", resourceCulture);
            }
        }
        
        internal static string SpellDeificStrikeName {
            get {
                return ResourceManager.GetString("SpellDeificStrikeName", resourceCulture);
            }
        }
        
        internal static string SpellDelayDecayDecayDelay {
            get {
                return ResourceManager.GetString("SpellDelayDecayDecayDelay", resourceCulture);
            }
        }
        
        internal static string SpellDelayDecayDescription {
            get {
                return ResourceManager.GetString("SpellDelayDecayDescription", resourceCulture);
            }
        }
        
        internal static string SpellDelayDecayName {
            get {
                return ResourceManager.GetString("SpellDelayDecayName", resourceCulture);
            }
        }
        
        internal static string SpellDeltaSpreaderDescription {
            get {
                return ResourceManager.GetString("SpellDeltaSpreaderDescription", resourceCulture);
            }
        }
        
        internal static string SpellDeltaSpreaderName {
            get {
                return ResourceManager.GetString("SpellDeltaSpreaderName", resourceCulture);
            }
        }
        
        internal static string SpellDeltaSpreaderNote1 {
            get {
                return ResourceManager.GetString("SpellDeltaSpreaderNote1", resourceCulture);
            }
        }
        
        internal static string SpellDeltaSpreaderNote2 {
            get {
                return ResourceManager.GetString("SpellDeltaSpreaderNote2", resourceCulture);
            }
        }
        
        internal static string SpellDemonBlastDescription {
            get {
                return ResourceManager.GetString("SpellDemonBlastDescription", resourceCulture);
            }
        }
        
        internal static string SpellDemonBlastName {
            get {
                return ResourceManager.GetString("SpellDemonBlastName", resourceCulture);
            }
        }
        
        internal static string SpellDiamondShockDescription {
            get {
                return ResourceManager.GetString("SpellDiamondShockDescription", resourceCulture);
            }
        }
        
        internal static string SpellDiamondShockName {
            get {
                return ResourceManager.GetString("SpellDiamondShockName", resourceCulture);
            }
        }
        
        internal static string SpellDinixiasStarsDescription {
            get {
                return ResourceManager.GetString("SpellDinixiasStarsDescription", resourceCulture);
            }
        }
        
        internal static string SpellDinixiasStarsName {
            get {
                return ResourceManager.GetString("SpellDinixiasStarsName", resourceCulture);
            }
        }
        
        internal static string SpellDisemboldenDescrption {
            get {
                return ResourceManager.GetString("SpellDisemboldenDescrption", resourceCulture);
            }
        }
        
        internal static string SpellDisemboldenName {
            get {
                return ResourceManager.GetString("SpellDisemboldenName", resourceCulture);
            }
        }
        
        internal static string SpellDistractingMelodyDescription {
            get {
                return ResourceManager.GetString("SpellDistractingMelodyDescription", resourceCulture);
            }
        }
        
        internal static string SpellDistractingMelodyName {
            get {
                return ResourceManager.GetString("SpellDistractingMelodyName", resourceCulture);
            }
        }
        
        internal static string SpellDivergentCatalystDescription {
            get {
                return ResourceManager.GetString("SpellDivergentCatalystDescription", resourceCulture);
            }
        }
        
        internal static string SpellDivergentCatalystName {
            get {
                return ResourceManager.GetString("SpellDivergentCatalystName", resourceCulture);
            }
        }
        
        internal static string SpellDivineGuidanceDescription {
            get {
                return ResourceManager.GetString("SpellDivineGuidanceDescription", resourceCulture);
            }
        }
        
        internal static string SpellDivineGuidanceName {
            get {
                return ResourceManager.GetString("SpellDivineGuidanceName", resourceCulture);
            }
        }
        
        internal static string SpellDivineGuidanceNote1 {
            get {
                return ResourceManager.GetString("SpellDivineGuidanceNote1", resourceCulture);
            }
        }
    }
}
