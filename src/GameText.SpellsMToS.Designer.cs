namespace Runers {
    internal partial class GameText {
        
        internal static string SpellMindlessnessDebuff {
            get {
                return ResourceManager.GetString("SpellMindlessnessDebuff", resourceCulture);
            }
        }
        
        internal static string SpellMindlessnessDescription {
            get {
                return ResourceManager.GetString("SpellMindlessnessDescription", resourceCulture);
            }
        }
        
        internal static string SpellMindlessnessName {
            get {
                return ResourceManager.GetString("SpellMindlessnessName", resourceCulture);
            }
        }
        
        internal static string SpellMindSapBuff {
            get {
                return ResourceManager.GetString("SpellMindSapBuff", resourceCulture);
            }
        }
        
        internal static string SpellMindSapDescription {
            get {
                return ResourceManager.GetString("SpellMindSapDescription", resourceCulture);
            }
        }
        
        internal static string SpellMindSapName {
            get {
                return ResourceManager.GetString("SpellMindSapName", resourceCulture);
            }
        }
        
        internal static string SpellMindSpikeDescription {
            get {
                return ResourceManager.GetString("SpellMindSpikeDescription", resourceCulture);
            }
        }
        
        internal static string SpellMindSpikeName {
            get {
                return ResourceManager.GetString("SpellMindSpikeName", resourceCulture);
            }
        }
        
        internal static string SpellMiniMeteorDescription {
            get {
                return ResourceManager.GetString("SpellMiniMeteorDescription", resourceCulture);
            }
        }
        
        internal static string SpellMiniMeteorName {
            get {
                return ResourceManager.GetString("SpellMiniMeteorName", resourceCulture);
            }
        }
        
        internal static string SpellMirriringBulletDescription {
            get {
                return ResourceManager.GetString("SpellMirriringBulletDescription", resourceCulture);
            }
        }
        
        internal static string SpellMirroringBulletName {
            get {
                return ResourceManager.GetString("SpellMirroringBulletName", resourceCulture);
            }
        }
        
        internal static string SpellMoltenHammerDescription {
            get {
                return ResourceManager.GetString("SpellMoltenHammerDescription", resourceCulture);
            }
        }
        
        internal static string SpellMoltenHammerName {
            get {
                return ResourceManager.GetString("SpellMoltenHammerName", resourceCulture);
            }
        }
        
        internal static string SpellMoltenLakeDescription {
            get {
                return ResourceManager.GetString("SpellMoltenLakeDescription", resourceCulture);
            }
        }
        
        internal static string SpellMoltenLakeName {
            get {
                return ResourceManager.GetString("SpellMoltenLakeName", resourceCulture);
            }
        }
        
        internal static string SpellMoltenSpike {
            get {
                return ResourceManager.GetString("SpellMoltenSpike", resourceCulture);
            }
        }
        
        internal static string SpellMomentumBreezeDescription {
            get {
                return ResourceManager.GetString("SpellMomentumBreezeDescription", resourceCulture);
            }
        }
        
        internal static string SpellMomentumBreezeName {
            get {
                return ResourceManager.GetString("SpellMomentumBreezeName", resourceCulture);
            }
        }
        
        internal static string SpellMomentumBreezeNote1 {
            get {
                return ResourceManager.GetString("SpellMomentumBreezeNote1", resourceCulture);
            }
        }
        
        internal static string SpellMomentumBreezePush {
            get {
                return ResourceManager.GetString("SpellMomentumBreezePush", resourceCulture);
            }
        }
        
        internal static string SpellMudSlideDescription {
            get {
                return ResourceManager.GetString("SpellMudSlideDescription", resourceCulture);
            }
        }
        
        internal static string SpellMudSlideName {
            get {
                return ResourceManager.GetString("SpellMudSlideName", resourceCulture);
            }
        }
        
        internal static string SpellMysticDevilDescription {
            get {
                return ResourceManager.GetString("SpellMysticDevilDescription", resourceCulture);
            }
        }
        
        internal static string SpellMysticDevilName {
            get {
                return ResourceManager.GetString("SpellMysticDevilName", resourceCulture);
            }
        }
        
        internal static string SpellNacresoussCloudsDescription {
            get {
                return ResourceManager.GetString("SpellNacresoussCloudsDescription", resourceCulture);
            }
        }
        
        internal static string SpellNacreoussCloudsName {
            get {
                return ResourceManager.GetString("SpellNacreoussCloudsName", resourceCulture);
            }
        }
        
        internal static string SpellNerveDamageDescription {
            get {
                return ResourceManager.GetString("SpellNerveDamageDescription", resourceCulture);
            }
        }
        
        internal static string SpellNerveDamageName {
            get {
                return ResourceManager.GetString("SpellNerveDamageName", resourceCulture);
            }
        }
        
        internal static string SpellNinjaStarFan {
            get {
                return ResourceManager.GetString("SpellNinjaStarFan", resourceCulture);
            }
        }
        
        internal static string SpellNorlanorAcidConeDescription {
            get {
                return ResourceManager.GetString("SpellNorlanorAcidConeDescription", resourceCulture);
            }
        }
        
        internal static string SpellNorlanorAcidConeName {
            get {
                return ResourceManager.GetString("SpellNorlanorAcidConeName", resourceCulture);
            }
        }
        
        internal static string SpellNorlanorSurpriseName {
            get {
                return ResourceManager.GetString("SpellNorlanorSurpriseName", resourceCulture);
            }
        }
        
        internal static string SpellObsidianCloudDescription {
            get {
                return ResourceManager.GetString("SpellObsidianCloudDescription", resourceCulture);
            }
        }
        
        internal static string SpellObsidianCloudName {
            get {
                return ResourceManager.GetString("SpellObsidianCloudName", resourceCulture);
            }
        }
        
        internal static string SpellOilSpillDescription {
            get {
                return ResourceManager.GetString("SpellOilSpillDescription", resourceCulture);
            }
        }
        
        internal static string SpellOilSpillName {
            get {
                return ResourceManager.GetString("SpellOilSpillName", resourceCulture);
            }
        }
        
        internal static string SpellPacifismDescription {
            get {
                return ResourceManager.GetString("SpellPacifismDescription", resourceCulture);
            }
        }
        
        internal static string SpellPacifismName {
            get {
                return ResourceManager.GetString("SpellPacifismName", resourceCulture);
            }
        }
        
        internal static string SpellParalyzeDescription {
            get {
                return ResourceManager.GetString("SpellParalyzeDescription", resourceCulture);
            }
        }
        
        internal static string SpellParalyzeName {
            get {
                return ResourceManager.GetString("SpellParalyzeName", resourceCulture);
            }
        }
        
        internal static string SpellParasiteDescription {
            get {
                return ResourceManager.GetString("SpellParasiteDescription", resourceCulture);
            }
        }
        
        internal static string SpellParasiteName {
            get {
                return ResourceManager.GetString("SpellParasiteName", resourceCulture);
            }
        }
        
        internal static string SpellParticleSprayDescription {
            get {
                return ResourceManager.GetString("SpellParticleSprayDescription", resourceCulture);
            }
        }
        
        internal static string SpellParticleSprayName {
            get {
                return ResourceManager.GetString("SpellParticleSprayName", resourceCulture);
            }
        }
        
        internal static string SpellPenitenceDescription {
            get {
                return ResourceManager.GetString("SpellPenitenceDescription", resourceCulture);
            }
        }
        
        internal static string SpellPenitenceName {
            get {
                return ResourceManager.GetString("SpellPenitenceName", resourceCulture);
            }
        }
        
        internal static string SpellPetrifyDescription {
            get {
                return ResourceManager.GetString("SpellPetrifyDescription", resourceCulture);
            }
        }
        
        internal static string SpellPetrifyHPMult {
            get {
                return ResourceManager.GetString("SpellPetrifyHPMult", resourceCulture);
            }
        }
        
        internal static string SpellPetrifyName {
            get {
                return ResourceManager.GetString("SpellPetrifyName", resourceCulture);
            }
        }
        
        internal static string SpellPhaseMissilesDescription {
            get {
                return ResourceManager.GetString("SpellPhaseMissilesDescription", resourceCulture);
            }
        }
        
        internal static string SpellPhaseMissilesName {
            get {
                return ResourceManager.GetString("SpellPhaseMissilesName", resourceCulture);
            }
        }
        
        internal static string SpellPhaseMissilesNote1 {
            get {
                return ResourceManager.GetString("SpellPhaseMissilesNote1", resourceCulture);
            }
        }
        
        internal static string SpellPhoenixIceStormName {
            get {
                return ResourceManager.GetString("SpellPhoenixIceStormName", resourceCulture);
            }
        }
        
        internal static string SpellPhoenixRainDescription {
            get {
                return ResourceManager.GetString("SpellPhoenixRainDescription", resourceCulture);
            }
        }
        
        internal static string SpellPhoenixRainName {
            get {
                return ResourceManager.GetString("SpellPhoenixRainName", resourceCulture);
            }
        }
        
        internal static string SpellPikeDanceDescription {
            get {
                return ResourceManager.GetString("SpellPikeDanceDescription", resourceCulture);
            }
        }
        
        internal static string SpellPikeDanceName {
            get {
                return ResourceManager.GetString("SpellPikeDanceName", resourceCulture);
            }
        }
        
        internal static string SpellPinDescription {
            get {
                return ResourceManager.GetString("SpellPinDescription", resourceCulture);
            }
        }
        
        internal static string SpellPinName {
            get {
                return ResourceManager.GetString("SpellPinName", resourceCulture);
            }
        }
        
        internal static string SpellPoisonExplosionName {
            get {
                return ResourceManager.GetString("SpellPoisonExplosionName", resourceCulture);
            }
        }
        
        internal static string SpellPoisongeddenDescription {
            get {
                return ResourceManager.GetString("SpellPoisongeddenDescription", resourceCulture);
            }
        }
        
        internal static string SpellPoisongeddenName {
            get {
                return ResourceManager.GetString("SpellPoisongeddenName", resourceCulture);
            }
        }
        
        internal static string SpellPowerboltDescription {
            get {
                return ResourceManager.GetString("SpellPowerboltDescription", resourceCulture);
            }
        }
        
        internal static string SpellPowerboltName {
            get {
                return ResourceManager.GetString("SpellPowerboltName", resourceCulture);
            }
        }
        
        internal static string SpellPowerPackBuffDescription {
            get {
                return ResourceManager.GetString("SpellPowerPackBuffDescription", resourceCulture);
            }
        }
        
        internal static string SpellPowerPackDescription {
            get {
                return ResourceManager.GetString("SpellPowerPackDescription", resourceCulture);
            }
        }
        
        internal static string SpellPowerPackName {
            get {
                return ResourceManager.GetString("SpellPowerPackName", resourceCulture);
            }
        }
        
        internal static string SpellPowerShockDescription {
            get {
                return ResourceManager.GetString("SpellPowerShockDescription", resourceCulture);
            }
        }
        
        internal static string SpellPowerShockName {
            get {
                return ResourceManager.GetString("SpellPowerShockName", resourceCulture);
            }
        }
        
        internal static string SpellPowerWellDescription {
            get {
                return ResourceManager.GetString("SpellPowerWellDescription", resourceCulture);
            }
        }
        
        internal static string SpellPowerWellName {
            get {
                return ResourceManager.GetString("SpellPowerWellName", resourceCulture);
            }
        }
        
        internal static string SpellPressureBlastDescription {
            get {
                return ResourceManager.GetString("SpellPressureBlastDescription", resourceCulture);
            }
        }
        
        internal static string SpellPressureBlastName {
            get {
                return ResourceManager.GetString("SpellPressureBlastName", resourceCulture);
            }
        }
        
        internal static string SpellPrismaticDevilDescription {
            get {
                return ResourceManager.GetString("SpellPrismaticDevilDescription", resourceCulture);
            }
        }
        
        internal static string SpellPrismaticDevilName {
            get {
                return ResourceManager.GetString("SpellPrismaticDevilName", resourceCulture);
            }
        }
        
        internal static string SpellPrismaticDevilNote1 {
            get {
                return ResourceManager.GetString("SpellPrismaticDevilNote1", resourceCulture);
            }
        }
        
        internal static string SpellPrismaticSprayDescription {
            get {
                return ResourceManager.GetString("SpellPrismaticSprayDescription", resourceCulture);
            }
        }
        
        internal static string SpellPrismaticSprayName {
            get {
                return ResourceManager.GetString("SpellPrismaticSprayName", resourceCulture);
            }
        }
        
        internal static string SpellPrismaticSprayNote1 {
            get {
                return ResourceManager.GetString("SpellPrismaticSprayNote1", resourceCulture);
            }
        }
        
        internal static string SpellProjectionDescription {
            get {
                return ResourceManager.GetString("SpellProjectionDescription", resourceCulture);
            }
        }
        
        internal static string SpellProjectionName {
            get {
                return ResourceManager.GetString("SpellProjectionName", resourceCulture);
            }
        }
        
        internal static string SpellPusherDescription {
            get {
                return ResourceManager.GetString("SpellPusherDescription", resourceCulture);
            }
        }
        
        internal static string SpellPusherName {
            get {
                return ResourceManager.GetString("SpellPusherName", resourceCulture);
            }
        }
        
        internal static string SpellPyromaniacDescription {
            get {
                return ResourceManager.GetString("SpellPyromaniacDescription", resourceCulture);
            }
        }
        
        internal static string SpellPyromaniacEffectsRat {
            get {
                return ResourceManager.GetString("SpellPyromaniacEffectsRat", resourceCulture);
            }
        }
        
        internal static string SpellPyromaniacName {
            get {
                return ResourceManager.GetString("SpellPyromaniacName", resourceCulture);
            }
        }
        
        internal static string SpellQuakeDescription {
            get {
                return ResourceManager.GetString("SpellQuakeDescription", resourceCulture);
            }
        }
        
        internal static string SpellQuakeName {
            get {
                return ResourceManager.GetString("SpellQuakeName", resourceCulture);
            }
        }
        
        internal static string SpellQuestDescription {
            get {
                return ResourceManager.GetString("SpellQuestDescription", resourceCulture);
            }
        }
        
        internal static string SpellQuestName {
            get {
                return ResourceManager.GetString("SpellQuestName", resourceCulture);
            }
        }
        
        internal static string SpellRadiantBlastDescription {
            get {
                return ResourceManager.GetString("SpellRadiantBlastDescription", resourceCulture);
            }
        }
        
        internal static string SpellRadiantBlastName {
            get {
                return ResourceManager.GetString("SpellRadiantBlastName", resourceCulture);
            }
        }
        
        internal static string SpellRadiantBlastNote1 {
            get {
                return ResourceManager.GetString("SpellRadiantBlastNote1", resourceCulture);
            }
        }
        
        internal static string SpellRainDescription {
            get {
                return ResourceManager.GetString("SpellRainDescription", resourceCulture);
            }
        }
        
        internal static string SpellRainName {
            get {
                return ResourceManager.GetString("SpellRainName", resourceCulture);
            }
        }
        
        internal static string SpellRainyBrainDescription {
            get {
                return ResourceManager.GetString("SpellRainyBrainDescription", resourceCulture);
            }
        }
        
        internal static string SpellRainyBrainName {
            get {
                return ResourceManager.GetString("SpellRainyBrainName", resourceCulture);
            }
        }
        
        internal static string SpellReactivePillarDescription {
            get {
                return ResourceManager.GetString("SpellReactivePillarDescription", resourceCulture);
            }
        }
        
        internal static string SpellReactivePillarName {
            get {
                return ResourceManager.GetString("SpellReactivePillarName", resourceCulture);
            }
        }
        
        internal static string SpellReactivePillarSize {
            get {
                return ResourceManager.GetString("SpellReactivePillarSize", resourceCulture);
            }
        }
        
        internal static string SpellRealityShiftDescription {
            get {
                return ResourceManager.GetString("SpellRealityShiftDescription", resourceCulture);
            }
        }
        
        internal static string SpellRealityShiftName {
            get {
                return ResourceManager.GetString("SpellRealityShiftName", resourceCulture);
            }
        }
        
        internal static string SpellReboundDescription {
            get {
                return ResourceManager.GetString("SpellReboundDescription", resourceCulture);
            }
        }
        
        internal static string SpellReboundName {
            get {
                return ResourceManager.GetString("SpellReboundName", resourceCulture);
            }
        }
        
        internal static string SpellRedLightningDescription {
            get {
                return ResourceManager.GetString("SpellRedLightningDescription", resourceCulture);
            }
        }
        
        internal static string SpellRedLightningName {
            get {
                return ResourceManager.GetString("SpellRedLightningName", resourceCulture);
            }
        }
        
        internal static string SpellReleaseTheSpiritsDescription {
            get {
                return ResourceManager.GetString("SpellReleaseTheSpiritsDescription", resourceCulture);
            }
        }
        
        internal static string SpellReleaseTheSpiritsName {
            get {
                return ResourceManager.GetString("SpellReleaseTheSpiritsName", resourceCulture);
            }
        }
        
        internal static string SpellRemnantsDescription {
            get {
                return ResourceManager.GetString("SpellRemnantsDescription", resourceCulture);
            }
        }
        
        internal static string SpellRemnantsName {
            get {
                return ResourceManager.GetString("SpellRemnantsName", resourceCulture);
            }
        }
        
        internal static string SpellRemnantsNotes1 {
            get {
                return ResourceManager.GetString("SpellRemnantsNotes1", resourceCulture);
            }
        }
        
        internal static string SpellRemnantsNotes2 {
            get {
                return ResourceManager.GetString("SpellRemnantsNotes2", resourceCulture);
            }
        }
        
        internal static string SpellRemoteDevilsDescription {
            get {
                return ResourceManager.GetString("SpellRemoteDevilsDescription", resourceCulture);
            }
        }
        
        internal static string SpellRemoteDevilsName {
            get {
                return ResourceManager.GetString("SpellRemoteDevilsName", resourceCulture);
            }
        }
        
        internal static string SpellRepulsionBuffDescription {
            get {
                return ResourceManager.GetString("SpellRepulsionBuffDescription", resourceCulture);
            }
        }
        
        internal static string SpellRepulsionDescription {
            get {
                return ResourceManager.GetString("SpellRepulsionDescription", resourceCulture);
            }
        }
        
        internal static string SpellRepulsionName {
            get {
                return ResourceManager.GetString("SpellRepulsionName", resourceCulture);
            }
        }
        
        internal static string SpellResetBattlefieldDescription {
            get {
                return ResourceManager.GetString("SpellResetBattlefieldDescription", resourceCulture);
            }
        }
        
        internal static string SpellResetBattlefieldName {
            get {
                return ResourceManager.GetString("SpellResetBattlefieldName", resourceCulture);
            }
        }
        
        internal static string SpellReverberationDescription {
            get {
                return ResourceManager.GetString("SpellReverberationDescription", resourceCulture);
            }
        }
        
        internal static string SpellReverberationName {
            get {
                return ResourceManager.GetString("SpellReverberationName", resourceCulture);
            }
        }
        
        internal static string SpellReverberationNote1 {
            get {
                return ResourceManager.GetString("SpellReverberationNote1", resourceCulture);
            }
        }
        
        internal static string SpellRipCurrentDescription {
            get {
                return ResourceManager.GetString("SpellRipCurrentDescription", resourceCulture);
            }
        }
        
        internal static string SpellRipCurrentName {
            get {
                return ResourceManager.GetString("SpellRipCurrentName", resourceCulture);
            }
        }
        
        internal static string SpellRiseOfTheUndeadDescription {
            get {
                return ResourceManager.GetString("SpellRiseOfTheUndeadDescription", resourceCulture);
            }
        }
        
        internal static string SpellRiseOfTheUndeadName {
            get {
                return ResourceManager.GetString("SpellRiseOfTheUndeadName", resourceCulture);
            }
        }
        
        internal static string SpellROBOverdiveName {
            get {
                return ResourceManager.GetString("SpellROBOverdiveName", resourceCulture);
            }
        }
        
        internal static string SpellROBOverdriveDescription {
            get {
                return ResourceManager.GetString("SpellROBOverdriveDescription", resourceCulture);
            }
        }
        
        internal static string SpellRootDescription {
            get {
                return ResourceManager.GetString("SpellRootDescription", resourceCulture);
            }
        }
        
        internal static string SpellRootEffectNote {
            get {
                return ResourceManager.GetString("SpellRootEffectNote", resourceCulture);
            }
        }
        
        internal static string SpellRootName {
            get {
                return ResourceManager.GetString("SpellRootName", resourceCulture);
            }
        }
        
        internal static string SpellRumblingEarthDescription {
            get {
                return ResourceManager.GetString("SpellRumblingEarthDescription", resourceCulture);
            }
        }
        
        internal static string SpellRumblingEarthName {
            get {
                return ResourceManager.GetString("SpellRumblingEarthName", resourceCulture);
            }
        }
        
        internal static string SpellSandSprayBuffDescription {
            get {
                return ResourceManager.GetString("SpellSandSprayBuffDescription", resourceCulture);
            }
        }
        
        internal static string SpellSandSprayDescription {
            get {
                return ResourceManager.GetString("SpellSandSprayDescription", resourceCulture);
            }
        }
        
        internal static string SpellSandSprayName {
            get {
                return ResourceManager.GetString("SpellSandSprayName", resourceCulture);
            }
        }
        
        internal static string SpellSandstormDescription {
            get {
                return ResourceManager.GetString("SpellSandstormDescription", resourceCulture);
            }
        }
        
        internal static string SpellSandstormName {
            get {
                return ResourceManager.GetString("SpellSandstormName", resourceCulture);
            }
        }
        
        internal static string SpellSandstormNote1 {
            get {
                return ResourceManager.GetString("SpellSandstormNote1", resourceCulture);
            }
        }
        
        internal static string SpellSaplingsBuffDescription {
            get {
                return ResourceManager.GetString("SpellSaplingsBuffDescription", resourceCulture);
            }
        }
        
        internal static string SpellSaplingsDescription {
            get {
                return ResourceManager.GetString("SpellSaplingsDescription", resourceCulture);
            }
        }
        
        internal static string SpellSaplingsHpSec {
            get {
                return ResourceManager.GetString("SpellSaplingsHpSec", resourceCulture);
            }
        }
        
        internal static string SpellSaplingsName {
            get {
                return ResourceManager.GetString("SpellSaplingsName", resourceCulture);
            }
        }
        
        internal static string SpellScarletSalvoDescription {
            get {
                return ResourceManager.GetString("SpellScarletSalvoDescription", resourceCulture);
            }
        }
        
        internal static string SpellScarletSalvoName {
            get {
                return ResourceManager.GetString("SpellScarletSalvoName", resourceCulture);
            }
        }
        
        internal static string SpellSeismicStompDescription {
            get {
                return ResourceManager.GetString("SpellSeismicStompDescription", resourceCulture);
            }
        }
        
        internal static string SpellSeismicStompName {
            get {
                return ResourceManager.GetString("SpellSeismicStompName", resourceCulture);
            }
        }
        
        internal static string SpellSelenasIllusionDescription {
            get {
                return ResourceManager.GetString("SpellSelenasIllusionDescription", resourceCulture);
            }
        }
        
        internal static string SpellSelenasIllusionName {
            get {
                return ResourceManager.GetString("SpellSelenasIllusionName", resourceCulture);
            }
        }
        
        internal static string SpellShadowBloomDescription {
            get {
                return ResourceManager.GetString("SpellShadowBloomDescription", resourceCulture);
            }
        }
        
        internal static string SpellShadowBloomName {
            get {
                return ResourceManager.GetString("SpellShadowBloomName", resourceCulture);
            }
        }
        
        internal static string SpellShadowGateDescription {
            get {
                return ResourceManager.GetString("SpellShadowGateDescription", resourceCulture);
            }
        }
        
        internal static string SpellShadowGateName {
            get {
                return ResourceManager.GetString("SpellShadowGateName", resourceCulture);
            }
        }
        
        internal static string SpellShadowVortexDescription {
            get {
                return ResourceManager.GetString("SpellShadowVortexDescription", resourceCulture);
            }
        }
        
        internal static string SpellShadowVortexName {
            get {
                return ResourceManager.GetString("SpellShadowVortexName", resourceCulture);
            }
        }
        
        internal static string SpellShapeshiftDescription {
            get {
                return ResourceManager.GetString("SpellShapeshiftDescription", resourceCulture);
            }
        }
        
        internal static string SpellShapeshiftName {
            get {
                return ResourceManager.GetString("SpellShapeshiftName", resourceCulture);
            }
        }
        
        internal static string SpellShiftingSandsDescription {
            get {
                return ResourceManager.GetString("SpellShiftingSandsDescription", resourceCulture);
            }
        }
        
        internal static string SpellShiftingSandsName {
            get {
                return ResourceManager.GetString("SpellShiftingSandsName", resourceCulture);
            }
        }
        
        internal static string SpellShiftingSandsNote1 {
            get {
                return ResourceManager.GetString("SpellShiftingSandsNote1", resourceCulture);
            }
        }
        
        internal static string SpellShockArrayDescription {
            get {
                return ResourceManager.GetString("SpellShockArrayDescription", resourceCulture);
            }
        }
        
        internal static string SpellShockArrayName {
            get {
                return ResourceManager.GetString("SpellShockArrayName", resourceCulture);
            }
        }
        
        internal static string SpellShockDevilDescription {
            get {
                return ResourceManager.GetString("SpellShockDevilDescription", resourceCulture);
            }
        }
        
        internal static string SpellShockDevilName {
            get {
                return ResourceManager.GetString("SpellShockDevilName", resourceCulture);
            }
        }
        
        internal static string SpellShredDescription {
            get {
                return ResourceManager.GetString("SpellShredDescription", resourceCulture);
            }
        }
        
        internal static string SpellShredName {
            get {
                return ResourceManager.GetString("SpellShredName", resourceCulture);
            }
        }
        
        internal static string SpellSingularityDebuff1 {
            get {
                return ResourceManager.GetString("SpellSingularityDebuff1", resourceCulture);
            }
        }
        
        internal static string SpellSingularityDebuff2 {
            get {
                return ResourceManager.GetString("SpellSingularityDebuff2", resourceCulture);
            }
        }
        
        internal static string SpellSingularityDescription {
            get {
                return ResourceManager.GetString("SpellSingularityDescription", resourceCulture);
            }
        }
        
        internal static string SpellSingularityName {
            get {
                return ResourceManager.GetString("SpellSingularityName", resourceCulture);
            }
        }
        
        internal static string SpellSingularityNote1 {
            get {
                return ResourceManager.GetString("SpellSingularityNote1", resourceCulture);
            }
        }
        
        internal static string SpellSingularityNote2 {
            get {
                return ResourceManager.GetString("SpellSingularityNote2", resourceCulture);
            }
        }
        
        internal static string SpellSinisterBondsDescription {
            get {
                return ResourceManager.GetString("SpellSinisterBondsDescription", resourceCulture);
            }
        }
        
        internal static string SpellSinisterBondsName {
            get {
                return ResourceManager.GetString("SpellSinisterBondsName", resourceCulture);
            }
        }
        
        internal static string SpellSlowBurnBuff {
            get {
                return ResourceManager.GetString("SpellSlowBurnBuff", resourceCulture);
            }
        }
        
        internal static string SpellSlowBurnDescription {
            get {
                return ResourceManager.GetString("SpellSlowBurnDescription", resourceCulture);
            }
        }
        
        internal static string SpellSlowBurnName {
            get {
                return ResourceManager.GetString("SpellSlowBurnName", resourceCulture);
            }
        }
        
        internal static string SpellSlowBurnNote1 {
            get {
                return ResourceManager.GetString("SpellSlowBurnNote1", resourceCulture);
            }
        }
        
        internal static string SpellSolarChargeBuff {
            get {
                return ResourceManager.GetString("SpellSolarChargeBuff", resourceCulture);
            }
        }
        
        internal static string SpellSolarChargeChargeTime {
            get {
                return ResourceManager.GetString("SpellSolarChargeChargeTime", resourceCulture);
            }
        }
        
        internal static string SpellSolarChargeDescription {
            get {
                return ResourceManager.GetString("SpellSolarChargeDescription", resourceCulture);
            }
        }
        
        internal static string SpellSolarChargeDisableTime {
            get {
                return ResourceManager.GetString("SpellSolarChargeDisableTime", resourceCulture);
            }
        }
        
        internal static string SpellSolarChargeName {
            get {
                return ResourceManager.GetString("SpellSolarChargeName", resourceCulture);
            }
        }
        
        internal static string SpellSolarChargeRotSpeed {
            get {
                return ResourceManager.GetString("SpellSolarChargeRotSpeed", resourceCulture);
            }
        }
        
        internal static string SpellSoulBreachDescription {
            get {
                return ResourceManager.GetString("SpellSoulBreachDescription", resourceCulture);
            }
        }
        
        internal static string SpellSoulBreachName {
            get {
                return ResourceManager.GetString("SpellSoulBreachName", resourceCulture);
            }
        }
        
        internal static string SpellSoulBreachPickupDescription {
            get {
                return ResourceManager.GetString("SpellSoulBreachPickupDescription", resourceCulture);
            }
        }
        
        internal static string SpellSoulStealDescription {
            get {
                return ResourceManager.GetString("SpellSoulStealDescription", resourceCulture);
            }
        }
        
        internal static string SpellSoulStealName {
            get {
                return ResourceManager.GetString("SpellSoulStealName", resourceCulture);
            }
        }
        
        internal static string SpellSoulStealNote1 {
            get {
                return ResourceManager.GetString("SpellSoulStealNote1", resourceCulture);
            }
        }
        
        internal static string SpellsOverviewScreenTitle {
            get {
                return ResourceManager.GetString("SpellsOverviewScreenTitle", resourceCulture);
            }
        }
        
        internal static string SpellSparkDescription {
            get {
                return ResourceManager.GetString("SpellSparkDescription", resourceCulture);
            }
        }
        
        internal static string SpellSparkName {
            get {
                return ResourceManager.GetString("SpellSparkName", resourceCulture);
            }
        }
        
        internal static string SpellSpeechlessnessDescription {
            get {
                return ResourceManager.GetString("SpellSpeechlessnessDescription", resourceCulture);
            }
        }
        
        internal static string SpellSpeechlessnessName {
            get {
                return ResourceManager.GetString("SpellSpeechlessnessName", resourceCulture);
            }
        }
        
        internal static string SpellSpiritSorcererDescription {
            get {
                return ResourceManager.GetString("SpellSpiritSorcererDescription", resourceCulture);
            }
        }
        
        internal static string SpellSpiritSorcererName {
            get {
                return ResourceManager.GetString("SpellSpiritSorcererName", resourceCulture);
            }
        }
        
        internal static string SpellSpiritSorcererNote1 {
            get {
                return ResourceManager.GetString("SpellSpiritSorcererNote1", resourceCulture);
            }
        }
        
        internal static string SpellSplashDescription {
            get {
                return ResourceManager.GetString("SpellSplashDescription", resourceCulture);
            }
        }
        
        internal static string SpellSplashName {
            get {
                return ResourceManager.GetString("SpellSplashName", resourceCulture);
            }
        }
        
        internal static string SpellSplashNote1 {
            get {
                return ResourceManager.GetString("SpellSplashNote1", resourceCulture);
            }
        }
        
        internal static string SpellSprintDescription {
            get {
                return ResourceManager.GetString("SpellSprintDescription", resourceCulture);
            }
        }
        
        internal static string SpellSprintName {
            get {
                return ResourceManager.GetString("SpellSprintName", resourceCulture);
            }
        }
        
        internal static string SpellStackingNote {
            get {
                return ResourceManager.GetString("SpellStackingNote", resourceCulture);
            }
        }
        
        internal static string SpellStarstreamDescription {
            get {
                return ResourceManager.GetString("SpellStarstreamDescription", resourceCulture);
            }
        }
        
        internal static string SpellStarstreamName {
            get {
                return ResourceManager.GetString("SpellStarstreamName", resourceCulture);
            }
        }
        
        internal static string SpellStaticArrowDescription {
            get {
                return ResourceManager.GetString("SpellStaticArrowDescription", resourceCulture);
            }
        }
        
        internal static string SpellStaticArrowName {
            get {
                return ResourceManager.GetString("SpellStaticArrowName", resourceCulture);
            }
        }
        
        internal static string SpellStaticLinkDescription {
            get {
                return ResourceManager.GetString("SpellStaticLinkDescription", resourceCulture);
            }
        }
        
        internal static string SpellStaticLinkName {
            get {
                return ResourceManager.GetString("SpellStaticLinkName", resourceCulture);
            }
        }
        
        internal static string SpellStatsIncreasedFormat {
            get {
                return ResourceManager.GetString("SpellStatsIncreasedFormat", resourceCulture);
            }
        }
        
        internal static string SpellSteamBlastDescription {
            get {
                return ResourceManager.GetString("SpellSteamBlastDescription", resourceCulture);
            }
        }
        
        internal static string SpellSteamBlastName {
            get {
                return ResourceManager.GetString("SpellSteamBlastName", resourceCulture);
            }
        }
        
        internal static string SpellStoneDescription {
            get {
                return ResourceManager.GetString("SpellStoneDescription", resourceCulture);
            }
        }
    }
}
