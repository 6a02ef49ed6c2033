namespace Runers {
    internal partial class GameText {

        internal static string SpellDivineProtectionBuffDescription {
            get {
                return ResourceManager.GetString("SpellDivineProtectionBuffDescription", resourceCulture);
            }
        }
        
        internal static string SpellDivineProtectionDescription {
            get {
                return ResourceManager.GetString("SpellDivineProtectionDescription", resourceCulture);
            }
        }
        
        internal static string SpellDivineProtectionName {
            get {
                return ResourceManager.GetString("SpellDivineProtectionName", resourceCulture);
            }
        }
        
        internal static string SpellDoubleLightningDescription {
            get {
                return ResourceManager.GetString("SpellDoubleLightningDescription", resourceCulture);
            }
        }
        
        internal static string SpellDoubleLightningName {
            get {
                return ResourceManager.GetString("SpellDoubleLightningName", resourceCulture);
            }
        }
        
        internal static string SpellDoubleLightningNote1 {
            get {
                return ResourceManager.GetString("SpellDoubleLightningNote1", resourceCulture);
            }
        }
        
        internal static string SpellDoubleShotDescription {
            get {
                return ResourceManager.GetString("SpellDoubleShotDescription", resourceCulture);
            }
        }
        
        internal static string SpellDoubleShotName {
            get {
                return ResourceManager.GetString("SpellDoubleShotName", resourceCulture);
            }
        }
        
        internal static string SpellDropletDescription {
            get {
                return ResourceManager.GetString("SpellDropletDescription", resourceCulture);
            }
        }
        
        internal static string SpellDropletName {
            get {
                return ResourceManager.GetString("SpellDropletName", resourceCulture);
            }
        }
        
        internal static string SpellDrownDescription {
            get {
                return ResourceManager.GetString("SpellDrownDescription", resourceCulture);
            }
        }
        
        internal static string SpellDrownName {
            get {
                return ResourceManager.GetString("SpellDrownName", resourceCulture);
            }
        }
        
        internal static string SpellDustDroneDescription {
            get {
                return ResourceManager.GetString("SpellDustDroneDescription", resourceCulture);
            }
        }
        
        internal static string SpellDustDroneName {
            get {
                return ResourceManager.GetString("SpellDustDroneName", resourceCulture);
            }
        }
        
        internal static string SpellEagerAssaultDescription {
            get {
                return ResourceManager.GetString("SpellEagerAssaultDescription", resourceCulture);
            }
        }
        
        internal static string SpellEagerAssaultName {
            get {
                return ResourceManager.GetString("SpellEagerAssaultName", resourceCulture);
            }
        }
        
        internal static string SpellEarthSpikeDescription {
            get {
                return ResourceManager.GetString("SpellEarthSpikeDescription", resourceCulture);
            }
        }
        
        internal static string SpellEarthSpikeName {
            get {
                return ResourceManager.GetString("SpellEarthSpikeName", resourceCulture);
            }
        }
        
        internal static string SpellEddyStormDescription {
            get {
                return ResourceManager.GetString("SpellEddyStormDescription", resourceCulture);
            }
        }
        
        internal static string SpellEddyStormEddies {
            get {
                return ResourceManager.GetString("SpellEddyStormEddies", resourceCulture);
            }
        }
        
        internal static string SpellEddyStormName {
            get {
                return ResourceManager.GetString("SpellEddyStormName", resourceCulture);
            }
        }
        
        internal static string SpellElasticSparkleDescription {
            get {
                return ResourceManager.GetString("SpellElasticSparkleDescription", resourceCulture);
            }
        }
        
        internal static string SpellElasticSparkleName {
            get {
                return ResourceManager.GetString("SpellElasticSparkleName", resourceCulture);
            }
        }
        
        internal static string SpellElectrifiedEarthBallDescription {
            get {
                return ResourceManager.GetString("SpellElectrifiedEarthBallDescription", resourceCulture);
            }
        }
        
        internal static string SpellElectrifiedEarthBallName {
            get {
                return ResourceManager.GetString("SpellElectrifiedEarthBallName", resourceCulture);
            }
        }
        
        internal static string SpellElectronShiftDescription {
            get {
                return ResourceManager.GetString("SpellElectronShiftDescription", resourceCulture);
            }
        }
        
        internal static string SpellElectronShiftName {
            get {
                return ResourceManager.GetString("SpellElectronShiftName", resourceCulture);
            }
        }
        
        internal static string SpellElementalHelixDescription {
            get {
                return ResourceManager.GetString("SpellElementalHelixDescription", resourceCulture);
            }
        }
        
        internal static string SpellElementalHelixName {
            get {
                return ResourceManager.GetString("SpellElementalHelixName", resourceCulture);
            }
        }
        
        internal static string SpellElementalMineDescription {
            get {
                return ResourceManager.GetString("SpellElementalMineDescription", resourceCulture);
            }
        }
        
        internal static string SpellElementalMineName {
            get {
                return ResourceManager.GetString("SpellElementalMineName", resourceCulture);
            }
        }
        
        internal static string SpellElementalTridentDescription {
            get {
                return ResourceManager.GetString("SpellElementalTridentDescription", resourceCulture);
            }
        }
        
        internal static string SpellElementalTridentName {
            get {
                return ResourceManager.GetString("SpellElementalTridentName", resourceCulture);
            }
        }
        
        internal static string SpellEminatingHeatDescription {
            get {
                return ResourceManager.GetString("SpellEminatingHeatDescription", resourceCulture);
            }
        }
        
        internal static string SpellEminatingHeatName {
            get {
                return ResourceManager.GetString("SpellEminatingHeatName", resourceCulture);
            }
        }
        
        internal static string SpellEnrageBuff {
            get {
                return ResourceManager.GetString("SpellEnrageBuff", resourceCulture);
            }
        }
        
        internal static string SpellEnrageDescription {
            get {
                return ResourceManager.GetString("SpellEnrageDescription", resourceCulture);
            }
        }
        
        internal static string SpellEnrageName {
            get {
                return ResourceManager.GetString("SpellEnrageName", resourceCulture);
            }
        }
        
        internal static string SpellEntropicTeleportDescription {
            get {
                return ResourceManager.GetString("SpellEntropicTeleportDescription", resourceCulture);
            }
        }
        
        internal static string SpellEntropicTeleportName {
            get {
                return ResourceManager.GetString("SpellEntropicTeleportName", resourceCulture);
            }
        }
        
        internal static string SpellExpulsionDescription {
            get {
                return ResourceManager.GetString("SpellExpulsionDescription", resourceCulture);
            }
        }
        
        internal static string SpellExpulsionName {
            get {
                return ResourceManager.GetString("SpellExpulsionName", resourceCulture);
            }
        }
        
        internal static string SpellFairyBallDescription {
            get {
                return ResourceManager.GetString("SpellFairyBallDescription", resourceCulture);
            }
        }
        
        internal static string SpellFairyBallName {
            get {
                return ResourceManager.GetString("SpellFairyBallName", resourceCulture);
            }
        }
        
        internal static string SpellFairyBallNote1 {
            get {
                return ResourceManager.GetString("SpellFairyBallNote1", resourceCulture);
            }
        }
        
        internal static string SpellFairyBombName {
            get {
                return ResourceManager.GetString("SpellFairyBombName", resourceCulture);
            }
        }
        
        internal static string SpellFairyFlightDescription {
            get {
                return ResourceManager.GetString("SpellFairyFlightDescription", resourceCulture);
            }
        }
        
        internal static string SpellFairyFlightName {
            get {
                return ResourceManager.GetString("SpellFairyFlightName", resourceCulture);
            }
        }
        
        internal static string SpellFatalAttractionDescription {
            get {
                return ResourceManager.GetString("SpellFatalAttractionDescription", resourceCulture);
            }
        }
        
        internal static string SpellFatalAttractionName {
            get {
                return ResourceManager.GetString("SpellFatalAttractionName", resourceCulture);
            }
        }
        
        internal static string SpellFirebrandDescription {
            get {
                return ResourceManager.GetString("SpellFirebrandDescription", resourceCulture);
            }
        }
        
        internal static string SpellFirebrandName {
            get {
                return ResourceManager.GetString("SpellFirebrandName", resourceCulture);
            }
        }
        
        internal static string SpellFlameDevilDescription {
            get {
                return ResourceManager.GetString("SpellFlameDevilDescription", resourceCulture);
            }
        }
        
        internal static string SpellFlameDevilName {
            get {
                return ResourceManager.GetString("SpellFlameDevilName", resourceCulture);
            }
        }
        
        internal static string SpellFlamethrowerDescription {
            get {
                return ResourceManager.GetString("SpellFlamethrowerDescription", resourceCulture);
            }
        }
        
        internal static string SpellFlamethrowerName {
            get {
                return ResourceManager.GetString("SpellFlamethrowerName", resourceCulture);
            }
        }
        
        internal static string SpellFlamingBoneTossName {
            get {
                return ResourceManager.GetString("SpellFlamingBoneTossName", resourceCulture);
            }
        }
        
        internal static string SpellFlashChillDescription {
            get {
                return ResourceManager.GetString("SpellFlashChillDescription", resourceCulture);
            }
        }
        
        internal static string SpellFlashChillName {
            get {
                return ResourceManager.GetString("SpellFlashChillName", resourceCulture);
            }
        }
        
        internal static string SpellFlashFlameDescription {
            get {
                return ResourceManager.GetString("SpellFlashFlameDescription", resourceCulture);
            }
        }
        
        internal static string SpellFlashFlameName {
            get {
                return ResourceManager.GetString("SpellFlashFlameName", resourceCulture);
            }
        }
        
        internal static string SpellFlashFreezeDescription {
            get {
                return ResourceManager.GetString("SpellFlashFreezeDescription", resourceCulture);
            }
        }
        
        internal static string SpellFlashFreezeName {
            get {
                return ResourceManager.GetString("SpellFlashFreezeName", resourceCulture);
            }
        }
        
        internal static string SpellFlashFreezePost {
            get {
                return ResourceManager.GetString("SpellFlashFreezePost", resourceCulture);
            }
        }
        
        internal static string SpellFleetingFortuneDescription {
            get {
                return ResourceManager.GetString("SpellFleetingFortuneDescription", resourceCulture);
            }
        }
        
        internal static string SpellFleetingFortuneName {
            get {
                return ResourceManager.GetString("SpellFleetingFortuneName", resourceCulture);
            }
        }
        
        internal static string SpellFlickerDescription {
            get {
                return ResourceManager.GetString("SpellFlickerDescription", resourceCulture);
            }
        }
        
        internal static string SpellFlickerName {
            get {
                return ResourceManager.GetString("SpellFlickerName", resourceCulture);
            }
        }
        
        internal static string SpellFlowDescription {
            get {
                return ResourceManager.GetString("SpellFlowDescription", resourceCulture);
            }
        }
        
        internal static string SpellFlowName {
            get {
                return ResourceManager.GetString("SpellFlowName", resourceCulture);
            }
        }
        
        internal static string SpellFocusFireBuffDescription {
            get {
                return ResourceManager.GetString("SpellFocusFireBuffDescription", resourceCulture);
            }
        }
        
        internal static string SpellFocusFireDescription {
            get {
                return ResourceManager.GetString("SpellFocusFireDescription", resourceCulture);
            }
        }
        
        internal static string SpellFocusFireName {
            get {
                return ResourceManager.GetString("SpellFocusFireName", resourceCulture);
            }
        }
        
        internal static string SpellForceBallistaDescription {
            get {
                return ResourceManager.GetString("SpellForceBallistaDescription", resourceCulture);
            }
        }
        
        internal static string SpellForceBallistaName {
            get {
                return ResourceManager.GetString("SpellForceBallistaName", resourceCulture);
            }
        }
        
        internal static string SpellForcePulseBuffDescription {
            get {
                return ResourceManager.GetString("SpellForcePulseBuffDescription", resourceCulture);
            }
        }
        
        internal static string SpellForcePulseDescription {
            get {
                return ResourceManager.GetString("SpellForcePulseDescription", resourceCulture);
            }
        }
        
        internal static string SpellForcePulseName {
            get {
                return ResourceManager.GetString("SpellForcePulseName", resourceCulture);
            }
        }
        
        internal static string SpellForkedLightningDelay {
            get {
                return ResourceManager.GetString("SpellForkedLightningDelay", resourceCulture);
            }
        }
        
        internal static string SpellForkedLightningDescription {
            get {
                return ResourceManager.GetString("SpellForkedLightningDescription", resourceCulture);
            }
        }
        
        internal static string SpellForkedLightningName {
            get {
                return ResourceManager.GetString("SpellForkedLightningName", resourceCulture);
            }
        }
        
        internal static string SpellForkedLightningSpread {
            get {
                return ResourceManager.GetString("SpellForkedLightningSpread", resourceCulture);
            }
        }
        
        internal static string SpellFortifyDescription {
            get {
                return ResourceManager.GetString("SpellFortifyDescription", resourceCulture);
            }
        }
        
        internal static string SpellFortifyName {
            get {
                return ResourceManager.GetString("SpellFortifyName", resourceCulture);
            }
        }
        
        internal static string SpellFractalsDescription {
            get {
                return ResourceManager.GetString("SpellFractalsDescription", resourceCulture);
            }
        }
        
        internal static string SpellFractalsName {
            get {
                return ResourceManager.GetString("SpellFractalsName", resourceCulture);
            }
        }
        
        internal static string SpellFreezingRainDescription {
            get {
                return ResourceManager.GetString("SpellFreezingRainDescription", resourceCulture);
            }
        }
        
        internal static string SpellFreezingRainName {
            get {
                return ResourceManager.GetString("SpellFreezingRainName", resourceCulture);
            }
        }
        
        internal static string SpellFreezingRainNote1 {
            get {
                return ResourceManager.GetString("SpellFreezingRainNote1", resourceCulture);
            }
        }
        
        internal static string SpellFusionDescription {
            get {
                return ResourceManager.GetString("SpellFusionDescription", resourceCulture);
            }
        }
        
        internal static string SpellFusionName {
            get {
                return ResourceManager.GetString("SpellFusionName", resourceCulture);
            }
        }
        
        internal static string SpellGaiasProtectionDescription {
            get {
                return ResourceManager.GetString("SpellGaiasProtectionDescription", resourceCulture);
            }
        }
        
        internal static string SpellGaiasProtectionName {
            get {
                return ResourceManager.GetString("SpellGaiasProtectionName", resourceCulture);
            }
        }
        
        internal static string SpellGeocurseDescription {
            get {
                return ResourceManager.GetString("SpellGeocurseDescription", resourceCulture);
            }
        }
        
        internal static string SpellGeocurseName {
            get {
                return ResourceManager.GetString("SpellGeocurseName", resourceCulture);
            }
        }
        
        internal static string SpellGeocurseNote1 {
            get {
                return ResourceManager.GetString("SpellGeocurseNote1", resourceCulture);
            }
        }
        
        internal static string SpellGeocurseNote2 {
            get {
                return ResourceManager.GetString("SpellGeocurseNote2", resourceCulture);
            }
        }
        
        internal static string SpellGlacialWallDescription {
            get {
                return ResourceManager.GetString("SpellGlacialWallDescription", resourceCulture);
            }
        }
        
        internal static string SpellGlacialWallName {
            get {
                return ResourceManager.GetString("SpellGlacialWallName", resourceCulture);
            }
        }
        
        internal static string SpellGlobalCurrentDescription {
            get {
                return ResourceManager.GetString("SpellGlobalCurrentDescription", resourceCulture);
            }
        }
        
        internal static string SpellGlobalCurrentName {
            get {
                return ResourceManager.GetString("SpellGlobalCurrentName", resourceCulture);
            }
        }
        
        internal static string SpellGooTrailName {
            get {
                return ResourceManager.GetString("SpellGooTrailName", resourceCulture);
            }
        }
        
        internal static string SpellGravityFieldDescription {
            get {
                return ResourceManager.GetString("SpellGravityFieldDescription", resourceCulture);
            }
        }
        
        internal static string SpellGravityFieldName {
            get {
                return ResourceManager.GetString("SpellGravityFieldName", resourceCulture);
            }
        }
        
        internal static string SpellGrowDescription {
            get {
                return ResourceManager.GetString("SpellGrowDescription", resourceCulture);
            }
        }
        
        internal static string SpellGrowingDemiseDescription {
            get {
                return ResourceManager.GetString("SpellGrowingDemiseDescription", resourceCulture);
            }
        }
        
        internal static string SpellGrowingDemiseGrowth {
            get {
                return ResourceManager.GetString("SpellGrowingDemiseGrowth", resourceCulture);
            }
        }
        
        internal static string SpellGrowingDemiseName {
            get {
                return ResourceManager.GetString("SpellGrowingDemiseName", resourceCulture);
            }
        }
        
        internal static string SpellGrowName {
            get {
                return ResourceManager.GetString("SpellGrowName", resourceCulture);
            }
        }
        
        internal static string SpellGrudgeDescription {
            get {
                return ResourceManager.GetString("SpellGrudgeDescription", resourceCulture);
            }
        }
        
        internal static string SpellGrudgeName {
            get {
                return ResourceManager.GetString("SpellGrudgeName", resourceCulture);
            }
        }
        
        internal static string SpellGrudgePoison {
            get {
                return ResourceManager.GetString("SpellGrudgePoison", resourceCulture);
            }
        }
        
        internal static string SpellGrudgePower {
            get {
                return ResourceManager.GetString("SpellGrudgePower", resourceCulture);
            }
        }
        
        internal static string SpellGuidedStonesDescription {
            get {
                return ResourceManager.GetString("SpellGuidedStonesDescription", resourceCulture);
            }
        }
        
        internal static string SpellGuidedStonesName {
            get {
                return ResourceManager.GetString("SpellGuidedStonesName", resourceCulture);
            }
        }
        
        internal static string SpellGustDescription {
            get {
                return ResourceManager.GetString("SpellGustDescription", resourceCulture);
            }
        }
        
        internal static string SpellGustFan {
            get {
                return ResourceManager.GetString("SpellGustFan", resourceCulture);
            }
        }
        
        internal static string SpellGustName {
            get {
                return ResourceManager.GetString("SpellGustName", resourceCulture);
            }
        }
        
        internal static string SpellHailDescription {
            get {
                return ResourceManager.GetString("SpellHailDescription", resourceCulture);
            }
        }
        
        internal static string SpellHailName {
            get {
                return ResourceManager.GetString("SpellHailName", resourceCulture);
            }
        }
        
        internal static string SpellHartingsRadianceDescription {
            get {
                return ResourceManager.GetString("SpellHartingsRadianceDescription", resourceCulture);
            }
        }
        
        internal static string SpellHartingsRadianceName {
            get {
                return ResourceManager.GetString("SpellHartingsRadianceName", resourceCulture);
            }
        }
        
        internal static string SpellHastyGlowDescription {
            get {
                return ResourceManager.GetString("SpellHastyGlowDescription", resourceCulture);
            }
        }
        
        internal static string SpellHastyGlowName {
            get {
                return ResourceManager.GetString("SpellHastyGlowName", resourceCulture);
            }
        }
        
        internal static string SpellHellfireEnchantmentDescription {
            get {
                return ResourceManager.GetString("SpellHellfireEnchantmentDescription", resourceCulture);
            }
        }
        
        internal static string SpellHellfireEnchantmentName {
            get {
                return ResourceManager.GetString("SpellHellfireEnchantmentName", resourceCulture);
            }
        }
        
        internal static string SpellHellfireEnchantmentVictim {
            get {
                return ResourceManager.GetString("SpellHellfireEnchantmentVictim", resourceCulture);
            }
        }
        
        internal static string SpellHexBlastDescription {
            get {
                return ResourceManager.GetString("SpellHexBlastDescription", resourceCulture);
            }
        }
        
        internal static string SpellHexBlastName {
            get {
                return ResourceManager.GetString("SpellHexBlastName", resourceCulture);
            }
        }
        
        internal static string SpellHolyPathDescription {
            get {
                return ResourceManager.GetString("SpellHolyPathDescription", resourceCulture);
            }
        }
        
        internal static string SpellHolyPathName {
            get {
                return ResourceManager.GetString("SpellHolyPathName", resourceCulture);
            }
        }
        
        internal static string SpellHomewardBoundDescription {
            get {
                return ResourceManager.GetString("SpellHomewardBoundDescription", resourceCulture);
            }
        }
        
        internal static string SpellHomewardBoundName {
            get {
                return ResourceManager.GetString("SpellHomewardBoundName", resourceCulture);
            }
        }
        
        internal static string SpellHotFeetDescription {
            get {
                return ResourceManager.GetString("SpellHotFeetDescription", resourceCulture);
            }
        }
        
        internal static string SpellHotFeetName {
            get {
                return ResourceManager.GetString("SpellHotFeetName", resourceCulture);
            }
        }
        
        internal static string SpellHotFeetNote1 {
            get {
                return ResourceManager.GetString("SpellHotFeetNote1", resourceCulture);
            }
        }
        
        internal static string SpellHowlDescription {
            get {
                return ResourceManager.GetString("SpellHowlDescription", resourceCulture);
            }
        }
        
        internal static string SpellHowlName {
            get {
                return ResourceManager.GetString("SpellHowlName", resourceCulture);
            }
        }
        
        internal static string SpellHyperbolicPhotonDescription {
            get {
                return ResourceManager.GetString("SpellHyperbolicPhotonDescription", resourceCulture);
            }
        }
        
        internal static string SpellHyperbolicPhotonName {
            get {
                return ResourceManager.GetString("SpellHyperbolicPhotonName", resourceCulture);
            }
        }
        
        internal static string SpellHyperbolicPhotonNote1 {
            get {
                return ResourceManager.GetString("SpellHyperbolicPhotonNote1", resourceCulture);
            }
        }
        
        internal static string SpellIceboltDescription {
            get {
                return ResourceManager.GetString("SpellIceboltDescription", resourceCulture);
            }
        }
        
        internal static string SpellIceboltName {
            get {
                return ResourceManager.GetString("SpellIceboltName", resourceCulture);
            }
        }
        
        internal static string SpellIceBombName {
            get {
                return ResourceManager.GetString("SpellIceBombName", resourceCulture);
            }
        }
        
        internal static string SpellIceStormDescription {
            get {
                return ResourceManager.GetString("SpellIceStormDescription", resourceCulture);
            }
        }
        
        internal static string SpellIceStormName {
            get {
                return ResourceManager.GetString("SpellIceStormName", resourceCulture);
            }
        }
        
        internal static string SpellIceStormNote1 {
            get {
                return ResourceManager.GetString("SpellIceStormNote1", resourceCulture);
            }
        }
        
        internal static string SpellIceStormNote2 {
            get {
                return ResourceManager.GetString("SpellIceStormNote2", resourceCulture);
            }
        }
        
        internal static string SpellIceStormNumFlakes {
            get {
                return ResourceManager.GetString("SpellIceStormNumFlakes", resourceCulture);
            }
        }
        
        internal static string SpellIceSwordDescription {
            get {
                return ResourceManager.GetString("SpellIceSwordDescription", resourceCulture);
            }
        }
        
        internal static string SpellIceSwordName {
            get {
                return ResourceManager.GetString("SpellIceSwordName", resourceCulture);
            }
        }
        
        internal static string SpellIceTrailDescription {
            get {
                return ResourceManager.GetString("SpellIceTrailDescription", resourceCulture);
            }
        }
        
        internal static string SpellIceTrailName {
            get {
                return ResourceManager.GetString("SpellIceTrailName", resourceCulture);
            }
        }
        
        internal static string SpellImplosionDescription {
            get {
                return ResourceManager.GetString("SpellImplosionDescription", resourceCulture);
            }
        }
        
        internal static string SpellImplosionName {
            get {
                return ResourceManager.GetString("SpellImplosionName", resourceCulture);
            }
        }
        
        internal static string SpellInfernalCoreDescription {
            get {
                return ResourceManager.GetString("SpellInfernalCoreDescription", resourceCulture);
            }
        }
        
        internal static string SpellInfernalCoreName {
            get {
                return ResourceManager.GetString("SpellInfernalCoreName", resourceCulture);
            }
        }
        
        internal static string SpellIronHeartBuff {
            get {
                return ResourceManager.GetString("SpellIronHeartBuff", resourceCulture);
            }
        }
        
        internal static string SpellIronHeartDescription {
            get {
                return ResourceManager.GetString("SpellIronHeartDescription", resourceCulture);
            }
        }
        
        internal static string SpellIronHeartName {
            get {
                return ResourceManager.GetString("SpellIronHeartName", resourceCulture);
            }
        }
        
        internal static string SpellJinxiesMasterDescription {
            get {
                return ResourceManager.GetString("SpellJinxiesMasterDescription", resourceCulture);
            }
        }
        
        internal static string SpellJinxiesMasteryName {
            get {
                return ResourceManager.GetString("SpellJinxiesMasteryName", resourceCulture);
            }
        }
        
        internal static string SpellKarinsWhirlpoolDescription {
            get {
                return ResourceManager.GetString("SpellKarinsWhirlpoolDescription", resourceCulture);
            }
        }
        
        internal static string SpellKarinsWhirlpoolName {
            get {
                return ResourceManager.GetString("SpellKarinsWhirlpoolName", resourceCulture);
            }
        }
        
        internal static string SpellKindleDescription {
            get {
                return ResourceManager.GetString("SpellKindleDescription", resourceCulture);
            }
        }
        
        internal static string SpellKindleName {
            get {
                return ResourceManager.GetString("SpellKindleName", resourceCulture);
            }
        }
        
        internal static string SpellKineticBoltDescription {
            get {
                return ResourceManager.GetString("SpellKineticBoltDescription", resourceCulture);
            }
        }
        
        internal static string SpellKineticBoltName {
            get {
                return ResourceManager.GetString("SpellKineticBoltName", resourceCulture);
            }
        }
        
        internal static string SpellKnarksonDescription {
            get {
                return ResourceManager.GetString("SpellKnarksonDescription", resourceCulture);
            }
        }
        
        internal static string SpellKnarksonName {
            get {
                return ResourceManager.GetString("SpellKnarksonName", resourceCulture);
            }
        }
        
        internal static string SpellKnarksonText {
            get {
                return ResourceManager.GetString("SpellKnarksonText", resourceCulture);
            }
        }
        
        internal static string SpellKnifeDescription {
            get {
                return ResourceManager.GetString("SpellKnifeDescription", resourceCulture);
            }
        }
        
        internal static string SpellKnifeName {
            get {
                return ResourceManager.GetString("SpellKnifeName", resourceCulture);
            }
        }
        
        internal static string SpellLightningSpearDescription {
            get {
                return ResourceManager.GetString("SpellLightningSpearDescription", resourceCulture);
            }
        }
        
        internal static string SpellLightningSpearName {
            get {
                return ResourceManager.GetString("SpellLightningSpearName", resourceCulture);
            }
        }
        
        internal static string SpellLightsDescription {
            get {
                return ResourceManager.GetString("SpellLightsDescription", resourceCulture);
            }
        }
        
        internal static string SpellLightsName {
            get {
                return ResourceManager.GetString("SpellLightsName", resourceCulture);
            }
        }
        
        internal static string SpellLightSnareDescription {
            get {
                return ResourceManager.GetString("SpellLightSnareDescription", resourceCulture);
            }
        }
        
        internal static string SpellLightSnareName {
            get {
                return ResourceManager.GetString("SpellLightSnareName", resourceCulture);
            }
        }
        
        internal static string SpellLightsNovaDescription {
            get {
                return ResourceManager.GetString("SpellLightsNovaDescription", resourceCulture);
            }
        }
        
        internal static string SpellLightsNovaName {
            get {
                return ResourceManager.GetString("SpellLightsNovaName", resourceCulture);
            }
        }
        
        internal static string SpellLightSphereDescription {
            get {
                return ResourceManager.GetString("SpellLightSphereDescription", resourceCulture);
            }
        }
        
        internal static string SpellLightSphereName {
            get {
                return ResourceManager.GetString("SpellLightSphereName", resourceCulture);
            }
        }
        
        internal static string SpellLightwaveDescription {
            get {
                return ResourceManager.GetString("SpellLightwaveDescription", resourceCulture);
            }
        }
        
        internal static string SpellLightwaveName {
            get {
                return ResourceManager.GetString("SpellLightwaveName", resourceCulture);
            }
        }
        
        internal static string SpellLivingAirDescription {
            get {
                return ResourceManager.GetString("SpellLivingAirDescription", resourceCulture);
            }
        }
        
        internal static string SpellLivingAirName {
            get {
                return ResourceManager.GetString("SpellLivingAirName", resourceCulture);
            }
        }
        
        internal static string SpellLotteryDescription {
            get {
                return ResourceManager.GetString("SpellLotteryDescription", resourceCulture);
            }
        }
        
        internal static string SpellLotteryname {
            get {
                return ResourceManager.GetString("SpellLotteryname", resourceCulture);
            }
        }
        
        internal static string SpellLotteryNote1 {
            get {
                return ResourceManager.GetString("SpellLotteryNote1", resourceCulture);
            }
        }
        
        internal static string SpellLotteryNote2 {
            get {
                return ResourceManager.GetString("SpellLotteryNote2", resourceCulture);
            }
        }
        
        internal static string SpellLullabyDescription {
            get {
                return ResourceManager.GetString("SpellLullabyDescription", resourceCulture);
            }
        }
        
        internal static string SpellLullabyName {
            get {
                return ResourceManager.GetString("SpellLullabyName", resourceCulture);
            }
        }
        
        internal static string SpellMadLightningDescription {
            get {
                return ResourceManager.GetString("SpellMadLightningDescription", resourceCulture);
            }
        }
        
        internal static string SpellMadLightningName {
            get {
                return ResourceManager.GetString("SpellMadLightningName", resourceCulture);
            }
        }
        
        internal static string SpellMagicMissileDescription {
            get {
                return ResourceManager.GetString("SpellMagicMissileDescription", resourceCulture);
            }
        }
        
        internal static string SpellMagicMissileName {
            get {
                return ResourceManager.GetString("SpellMagicMissileName", resourceCulture);
            }
        }
        
        internal static string SpellMagmaBomb {
            get {
                return ResourceManager.GetString("SpellMagmaBomb", resourceCulture);
            }
        }
        
        internal static string SpellMagmaLazerDescription {
            get {
                return ResourceManager.GetString("SpellMagmaLazerDescription", resourceCulture);
            }
        }
        
        internal static string SpellMagmaLazerName {
            get {
                return ResourceManager.GetString("SpellMagmaLazerName", resourceCulture);
            }
        }
        
        internal static string SpellMagmaMiteDescription {
            get {
                return ResourceManager.GetString("SpellMagmaMiteDescription", resourceCulture);
            }
        }
        
        internal static string SpellMagmaMiteName {
            get {
                return ResourceManager.GetString("SpellMagmaMiteName", resourceCulture);
            }
        }
        
        internal static string SpellMagmaPitDescription {
            get {
                return ResourceManager.GetString("SpellMagmaPitDescription", resourceCulture);
            }
        }
        
        internal static string SpellMagmaPitName {
            get {
                return ResourceManager.GetString("SpellMagmaPitName", resourceCulture);
            }
        }
        
        internal static string SpellMasterSpellDescription {
            get {
                return ResourceManager.GetString("SpellMasterSpellDescription", resourceCulture);
            }
        }
        
        internal static string SpellMasterSpellName {
            get {
                return ResourceManager.GetString("SpellMasterSpellName", resourceCulture);
            }
        }
        
        internal static string SpellMeditateDescription {
            get {
                return ResourceManager.GetString("SpellMeditateDescription", resourceCulture);
            }
        }
        
        internal static string SpellMeditateName {
            get {
                return ResourceManager.GetString("SpellMeditateName", resourceCulture);
            }
        }
        
        internal static string SpellMegaPressureDescription {
            get {
                return ResourceManager.GetString("SpellMegaPressureDescription", resourceCulture);
            }
        }
        
        internal static string SpellMegaPressureName {
            get {
                return ResourceManager.GetString("SpellMegaPressureName", resourceCulture);
            }
        }
        
        internal static string SpellMiasmaDescription {
            get {
                return ResourceManager.GetString("SpellMiasmaDescription", resourceCulture);
            }
        }
        
        internal static string SpellMiasmaName {
            get {
                return ResourceManager.GetString("SpellMiasmaName", resourceCulture);
            }
        }
        
        internal static string SpellMightyCrossDescription {
            get {
                return ResourceManager.GetString("SpellMightyCrossDescription", resourceCulture);
            }
        }
        
        internal static string SpellMightyCrossName {
            get {
                return ResourceManager.GetString("SpellMightyCrossName", resourceCulture);
            }
        }
        
        internal static string SpellMightyTossDescription {
            get {
                return ResourceManager.GetString("SpellMightyTossDescription", resourceCulture);
            }
        }
        
        internal static string SpellMightyTossName {
            get {
                return ResourceManager.GetString("SpellMightyTossName", resourceCulture);
            }
        }
        
        internal static string SpellMindlessnessBuff {
            get {
                return ResourceManager.GetString("SpellMindlessnessBuff", resourceCulture);
            }
        }
    }
}
