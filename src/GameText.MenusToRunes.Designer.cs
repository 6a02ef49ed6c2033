namespace Runers {
    internal partial class GameText {
        
        internal static string MenuOptionsStatistics {
            get {
                return ResourceManager.GetString("MenuOptionsStatistics", resourceCulture);
            }
        }
        
        internal static string MenuOptionsTutorials {
            get {
                return ResourceManager.GetString("MenuOptionsTutorials", resourceCulture);
            }
        }
        
        internal static string MenuOptionsUnlockables {
            get {
                return ResourceManager.GetString("MenuOptionsUnlockables", resourceCulture);
            }
        }
        
        internal static string MindBoss2JugglingBall {
            get {
                return ResourceManager.GetString("MindBoss2JugglingBall", resourceCulture);
            }
        }
        
        internal static string ModeLibraryRandomAdventureDescription {
            get {
                return ResourceManager.GetString("ModeLibraryRandomAdventureDescription", resourceCulture);
            }
        }
        
        internal static string ModeLibraryRandomAdventureName {
            get {
                return ResourceManager.GetString("ModeLibraryRandomAdventureName", resourceCulture);
            }
        }
        
        internal static string ModeScreenTitle {
            get {
                return ResourceManager.GetString("ModeScreenTitle", resourceCulture);
            }
        }
        
        internal static string ModScreenTitle {
            get {
                return ResourceManager.GetString("ModScreenTitle", resourceCulture);
            }
        }
        
        internal static string OptionsScreenActive {
            get {
                return ResourceManager.GetString("OptionsScreenActive", resourceCulture);
            }
        }
        
        internal static string OptionsScreenAlreadyBound {
            get {
                return ResourceManager.GetString("OptionsScreenAlreadyBound", resourceCulture);
            }
        }
        
        internal static string OptionsScreenAlways {
            get {
                return ResourceManager.GetString("OptionsScreenAlways", resourceCulture);
            }
        }
        
        internal static string OptionsScreenApplyVideo {
            get {
                return ResourceManager.GetString("OptionsScreenApplyVideo", resourceCulture);
            }
        }
        
        internal static string OptionsScreenAudio {
            get {
                return ResourceManager.GetString("OptionsScreenAudio", resourceCulture);
            }
        }
        
        internal static string OptionsScreenBeastiaryUpdate {
            get {
                return ResourceManager.GetString("OptionsScreenBeastiaryUpdate", resourceCulture);
            }
        }
        
        internal static string OptionsScreenCannotBind {
            get {
                return ResourceManager.GetString("OptionsScreenCannotBind", resourceCulture);
            }
        }
        
        internal static string OptionsScreenCastSlot1 {
            get {
                return ResourceManager.GetString("OptionsScreenCastSlot1", resourceCulture);
            }
        }
        
        internal static string OptionsScreenCastSlot2 {
            get {
                return ResourceManager.GetString("OptionsScreenCastSlot2", resourceCulture);
            }
        }
        
        internal static string OptionsScreenCastSlot3 {
            get {
                return ResourceManager.GetString("OptionsScreenCastSlot3", resourceCulture);
            }
        }
        
        internal static string OptionsScreenCastSlot4 {
            get {
                return ResourceManager.GetString("OptionsScreenCastSlot4", resourceCulture);
            }
        }
        
        internal static string OptionsScreenControls {
            get {
                return ResourceManager.GetString("OptionsScreenControls", resourceCulture);
            }
        }
        
        internal static string OptionsScreenCooldownRotary {
            get {
                return ResourceManager.GetString("OptionsScreenCooldownRotary", resourceCulture);
            }
        }
        
        internal static string OptionsScreenCooldownTimer {
            get {
                return ResourceManager.GetString("OptionsScreenCooldownTimer", resourceCulture);
            }
        }
        
        internal static string OptionsScreenDesiredRatio {
            get {
                return ResourceManager.GetString("OptionsScreenDesiredRatio", resourceCulture);
            }
        }
        
        internal static string OptionsScreenEnemyFloatingCombatText {
            get {
                return ResourceManager.GetString("OptionsScreenEnemyFloatingCombatText", resourceCulture);
            }
        }
        
        internal static string OptionsScreenEnemyHealthBars {
            get {
                return ResourceManager.GetString("OptionsScreenEnemyHealthBars", resourceCulture);
            }
        }
        
        internal static string OptionsScreenEnemyHover {
            get {
                return ResourceManager.GetString("OptionsScreenEnemyHover", resourceCulture);
            }
        }
        
        internal static string OptionsScreenFullScreen {
            get {
                return ResourceManager.GetString("OptionsScreenFullScreen", resourceCulture);
            }
        }
        
        internal static string OptionsScreenGameplay {
            get {
                return ResourceManager.GetString("OptionsScreenGameplay", resourceCulture);
            }
        }
        
        internal static string OptionsScreenHover {
            get {
                return ResourceManager.GetString("OptionsScreenHover", resourceCulture);
            }
        }
        
        internal static string OptionsScreenHUDTraitDisplay {
            get {
                return ResourceManager.GetString("OptionsScreenHUDTraitDisplay", resourceCulture);
            }
        }
        
        internal static string OptionsScreenInventory {
            get {
                return ResourceManager.GetString("OptionsScreenInventory", resourceCulture);
            }
        }
        
        internal static string OptionsScreenLanguageText {
            get {
                return ResourceManager.GetString("OptionsScreenLanguageText", resourceCulture);
            }
        }
        
        internal static string OptionsScreenLowPerf {
            get {
                return ResourceManager.GetString("OptionsScreenLowPerf", resourceCulture);
            }
        }
        
        internal static string OptionsScreenMapOpacity {
            get {
                return ResourceManager.GetString("OptionsScreenMapOpacity", resourceCulture);
            }
        }
        
        internal static string OptionsScreenMapPosition {
            get {
                return ResourceManager.GetString("OptionsScreenMapPosition", resourceCulture);
            }
        }
        
        internal static string OptionsScreenMoveDown {
            get {
                return ResourceManager.GetString("OptionsScreenMoveDown", resourceCulture);
            }
        }
        
        internal static string OptionsScreenMoveLeft {
            get {
                return ResourceManager.GetString("OptionsScreenMoveLeft", resourceCulture);
            }
        }
        
        internal static string OptionsScreenMoveRight {
            get {
                return ResourceManager.GetString("OptionsScreenMoveRight", resourceCulture);
            }
        }
        
        internal static string OptionsScreenMoveUp {
            get {
                return ResourceManager.GetString("OptionsScreenMoveUp", resourceCulture);
            }
        }
        
        internal static string OptionsScreenMusicEnabled {
            get {
                return ResourceManager.GetString("OptionsScreenMusicEnabled", resourceCulture);
            }
        }
        
        internal static string OptionsScreenMusicVolume {
            get {
                return ResourceManager.GetString("OptionsScreenMusicVolume", resourceCulture);
            }
        }
        
        internal static string OptionsScreenNever {
            get {
                return ResourceManager.GetString("OptionsScreenNever", resourceCulture);
            }
        }
        
        internal static string OptionsScreenPauseGame {
            get {
                return ResourceManager.GetString("OptionsScreenPauseGame", resourceCulture);
            }
        }
        
        internal static string OptionsScreenPlayerFloatingCombatText {
            get {
                return ResourceManager.GetString("OptionsScreenPlayerFloatingCombatText", resourceCulture);
            }
        }
        
        internal static string OptionsScreenPressKey {
            get {
                return ResourceManager.GetString("OptionsScreenPressKey", resourceCulture);
            }
        }
        
        internal static string OptionsScreenResolution {
            get {
                return ResourceManager.GetString("OptionsScreenResolution", resourceCulture);
            }
        }
        
        internal static string OptionsScreenScreenFlash {
            get {
                return ResourceManager.GetString("OptionsScreenScreenFlash", resourceCulture);
            }
        }
        
        internal static string OptionsScreenScreenShake {
            get {
                return ResourceManager.GetString("OptionsScreenScreenShake", resourceCulture);
            }
        }
        
        internal static string OptionsScreenSendAnonymous {
            get {
                return ResourceManager.GetString("OptionsScreenSendAnonymous", resourceCulture);
            }
        }
        
        internal static string OptionsScreenSFXEnabled {
            get {
                return ResourceManager.GetString("OptionsScreenSFXEnabled", resourceCulture);
            }
        }
        
        internal static string OptionsScreenSFXVolume {
            get {
                return ResourceManager.GetString("OptionsScreenSFXVolume", resourceCulture);
            }
        }
        
        internal static string OptionsScreenShowEnemyNames {
            get {
                return ResourceManager.GetString("OptionsScreenShowEnemyNames", resourceCulture);
            }
        }
        
        internal static string OptionsScreenStats {
            get {
                return ResourceManager.GetString("OptionsScreenStats", resourceCulture);
            }
        }
        
        internal static string OptionsScreenStatusText {
            get {
                return ResourceManager.GetString("OptionsScreenStatusText", resourceCulture);
            }
        }
        
        internal static string OptionsScreenToggleMap {
            get {
                return ResourceManager.GetString("OptionsScreenToggleMap", resourceCulture);
            }
        }
        
        internal static string OptionsScreenToggleMode {
            get {
                return ResourceManager.GetString("OptionsScreenToggleMode", resourceCulture);
            }
        }
        
        internal static string OptionsScreenVideo {
            get {
                return ResourceManager.GetString("OptionsScreenVideo", resourceCulture);
            }
        }
        
        internal static string OptionsScreenVideoEffects {
            get {
                return ResourceManager.GetString("OptionsScreenVideoEffects", resourceCulture);
            }
        }
        
        internal static string OptionsScreenWhenPaused {
            get {
                return ResourceManager.GetString("OptionsScreenWhenPaused", resourceCulture);
            }
        }
        
        internal static string OptionsScreenWithMap {
            get {
                return ResourceManager.GetString("OptionsScreenWithMap", resourceCulture);
            }
        }
        
        internal static string OptionsScreenXPText {
            get {
                return ResourceManager.GetString("OptionsScreenXPText", resourceCulture);
            }
        }
        
        internal static string PhysicsGameScreenPrepLoad {
            get {
                return ResourceManager.GetString("PhysicsGameScreenPrepLoad", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelAirLevelPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelAirLevelPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelBulletSizePrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelBulletSizePrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelBulletSpeedPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelBulletSpeedPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelCooldownPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelCooldownPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelCritChancePrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelCritChancePrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelCritDamagePrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelCritDamagePrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelCritDefensePrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelCritDefensePrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelDamagePrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelDamagePrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelDarkLevelPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelDarkLevelPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelDefensePrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelDefensePrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelDensityPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelDensityPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelDoubleComb {
            get {
                return ResourceManager.GetString("PopupPrizePanelDoubleComb", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelEarthLevelPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelEarthLevelPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelEntropyLevelPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelEntropyLevelPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelEventComplete {
            get {
                return ResourceManager.GetString("PopupPrizePanelEventComplete", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelFireLevelPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelFireLevelPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelFloorComplete {
            get {
                return ResourceManager.GetString("PopupPrizePanelFloorComplete", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelGoToFloor {
            get {
                return ResourceManager.GetString("PopupPrizePanelGoToFloor", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelKnockbackPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelKnockbackPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelLightLevelPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelLightLevelPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelLoadingFloor {
            get {
                return ResourceManager.GetString("PopupPrizePanelLoadingFloor", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelMaxHpPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelMaxHpPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelMindLevelPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelMindLevelPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelMovespeedPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelMovespeedPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelSaveExit {
            get {
                return ResourceManager.GetString("PopupPrizePanelSaveExit", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelSelectBonus {
            get {
                return ResourceManager.GetString("PopupPrizePanelSelectBonus", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelShockLevelPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelShockLevelPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelSpeedLevelPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelSpeedLevelPrize", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelTripleComb {
            get {
                return ResourceManager.GetString("PopupPrizePanelTripleComb", resourceCulture);
            }
        }
        
        internal static string PopupPrizePanelWaterLevelPrize {
            get {
                return ResourceManager.GetString("PopupPrizePanelWaterLevelPrize", resourceCulture);
            }
        }
        
        internal static string RaceCentaurBuff {
            get {
                return ResourceManager.GetString("RaceCentaurBuff", resourceCulture);
            }
        }
        
        internal static string RaceCentaurBuffDesc {
            get {
                return ResourceManager.GetString("RaceCentaurBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceCentaurDescription {
            get {
                return ResourceManager.GetString("RaceCentaurDescription", resourceCulture);
            }
        }
        
        internal static string RaceCentaurName {
            get {
                return ResourceManager.GetString("RaceCentaurName", resourceCulture);
            }
        }
        
        internal static string RaceCentaurTitle {
            get {
                return ResourceManager.GetString("RaceCentaurTitle", resourceCulture);
            }
        }
        
        internal static string RaceChimeraBuff {
            get {
                return ResourceManager.GetString("RaceChimeraBuff", resourceCulture);
            }
        }
        
        internal static string RaceChimeraBuffDesc {
            get {
                return ResourceManager.GetString("RaceChimeraBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceChimeraDescription {
            get {
                return ResourceManager.GetString("RaceChimeraDescription", resourceCulture);
            }
        }
        
        internal static string RaceChimeraName {
            get {
                return ResourceManager.GetString("RaceChimeraName", resourceCulture);
            }
        }
        
        internal static string RaceChimeraTitle {
            get {
                return ResourceManager.GetString("RaceChimeraTitle", resourceCulture);
            }
        }
        
        internal static string RaceDemonBuff {
            get {
                return ResourceManager.GetString("RaceDemonBuff", resourceCulture);
            }
        }
        
        internal static string RaceDemonDescription {
            get {
                return ResourceManager.GetString("RaceDemonDescription", resourceCulture);
            }
        }
        
        internal static string RaceDemonName {
            get {
                return ResourceManager.GetString("RaceDemonName", resourceCulture);
            }
        }
        
        internal static string RaceDemonTitle {
            get {
                return ResourceManager.GetString("RaceDemonTitle", resourceCulture);
            }
        }
        
        internal static string RaceDryadBuff {
            get {
                return ResourceManager.GetString("RaceDryadBuff", resourceCulture);
            }
        }
        
        internal static string RaceDryadBuffDesc {
            get {
                return ResourceManager.GetString("RaceDryadBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceDryadDescription {
            get {
                return ResourceManager.GetString("RaceDryadDescription", resourceCulture);
            }
        }
        
        internal static string RaceDryadName {
            get {
                return ResourceManager.GetString("RaceDryadName", resourceCulture);
            }
        }
        
        internal static string RaceDryadTitle {
            get {
                return ResourceManager.GetString("RaceDryadTitle", resourceCulture);
            }
        }
        
        internal static string RaceDwarfBuffDesc {
            get {
                return ResourceManager.GetString("RaceDwarfBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceDwarfDescription {
            get {
                return ResourceManager.GetString("RaceDwarfDescription", resourceCulture);
            }
        }
        
        internal static string RaceDwarfName {
            get {
                return ResourceManager.GetString("RaceDwarfName", resourceCulture);
            }
        }
        
        internal static string RaceDwarfTitle {
            get {
                return ResourceManager.GetString("RaceDwarfTitle", resourceCulture);
            }
        }
        
        internal static string RaceEfreetBuff {
            get {
                return ResourceManager.GetString("RaceEfreetBuff", resourceCulture);
            }
        }
        
        internal static string RaceEfreetBuffDesc {
            get {
                return ResourceManager.GetString("RaceEfreetBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceEfreetDescription {
            get {
                return ResourceManager.GetString("RaceEfreetDescription", resourceCulture);
            }
        }
        
        internal static string RaceEfreetName {
            get {
                return ResourceManager.GetString("RaceEfreetName", resourceCulture);
            }
        }
        
        internal static string RaceEfreetTitle {
            get {
                return ResourceManager.GetString("RaceEfreetTitle", resourceCulture);
            }
        }
        
        internal static string RaceElfDescription {
            get {
                return ResourceManager.GetString("RaceElfDescription", resourceCulture);
            }
        }
        
        internal static string RaceElfName {
            get {
                return ResourceManager.GetString("RaceElfName", resourceCulture);
            }
        }
        
        internal static string RaceElfTitle {
            get {
                return ResourceManager.GetString("RaceElfTitle", resourceCulture);
            }
        }
        
        internal static string RaceFairyBuff {
            get {
                return ResourceManager.GetString("RaceFairyBuff", resourceCulture);
            }
        }
        
        internal static string RaceFairyBuffDesc {
            get {
                return ResourceManager.GetString("RaceFairyBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceFairyDescription {
            get {
                return ResourceManager.GetString("RaceFairyDescription", resourceCulture);
            }
        }
        
        internal static string RaceFairyName {
            get {
                return ResourceManager.GetString("RaceFairyName", resourceCulture);
            }
        }
        
        internal static string RaceFairyTitle {
            get {
                return ResourceManager.GetString("RaceFairyTitle", resourceCulture);
            }
        }
        
        internal static string RaceFromString {
            get {
                return ResourceManager.GetString("RaceFromString", resourceCulture);
            }
        }
        
        internal static string RaceGenieBuff {
            get {
                return ResourceManager.GetString("RaceGenieBuff", resourceCulture);
            }
        }
        
        internal static string RaceGenieBuffDesc {
            get {
                return ResourceManager.GetString("RaceGenieBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceGenieDescription {
            get {
                return ResourceManager.GetString("RaceGenieDescription", resourceCulture);
            }
        }
        
        internal static string RaceGenieName {
            get {
                return ResourceManager.GetString("RaceGenieName", resourceCulture);
            }
        }
        
        internal static string RaceGenieTitle {
            get {
                return ResourceManager.GetString("RaceGenieTitle", resourceCulture);
            }
        }
        
        internal static string RaceGnomeBuff {
            get {
                return ResourceManager.GetString("RaceGnomeBuff", resourceCulture);
            }
        }
        
        internal static string RaceGnomeBuffDesc {
            get {
                return ResourceManager.GetString("RaceGnomeBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceGnomeDescription {
            get {
                return ResourceManager.GetString("RaceGnomeDescription", resourceCulture);
            }
        }
        
        internal static string RaceGnomeName {
            get {
                return ResourceManager.GetString("RaceGnomeName", resourceCulture);
            }
        }
        
        internal static string RaceGnomeTitle {
            get {
                return ResourceManager.GetString("RaceGnomeTitle", resourceCulture);
            }
        }
        
        internal static string RaceGoblinBuff {
            get {
                return ResourceManager.GetString("RaceGoblinBuff", resourceCulture);
            }
        }
        
        internal static string RaceGoblinBuffDesc {
            get {
                return ResourceManager.GetString("RaceGoblinBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceGoblinDescription {
            get {
                return ResourceManager.GetString("RaceGoblinDescription", resourceCulture);
            }
        }
        
        internal static string RaceGoblinName {
            get {
                return ResourceManager.GetString("RaceGoblinName", resourceCulture);
            }
        }
        
        internal static string RaceGoblinTitle {
            get {
                return ResourceManager.GetString("RaceGoblinTitle", resourceCulture);
            }
        }
        
        internal static string RaceGolemBuff {
            get {
                return ResourceManager.GetString("RaceGolemBuff", resourceCulture);
            }
        }
        
        internal static string RaceGolemDescription {
            get {
                return ResourceManager.GetString("RaceGolemDescription", resourceCulture);
            }
        }
        
        internal static string RaceGolemName {
            get {
                return ResourceManager.GetString("RaceGolemName", resourceCulture);
            }
        }
        
        internal static string RaceGolemTitle {
            get {
                return ResourceManager.GetString("RaceGolemTitle", resourceCulture);
            }
        }
        
        internal static string RaceHumanBuff {
            get {
                return ResourceManager.GetString("RaceHumanBuff", resourceCulture);
            }
        }
        
        internal static string RaceHumanDescription {
            get {
                return ResourceManager.GetString("RaceHumanDescription", resourceCulture);
            }
        }
        
        internal static string RaceHumanName {
            get {
                return ResourceManager.GetString("RaceHumanName", resourceCulture);
            }
        }
        
        internal static string RaceHumanTitle {
            get {
                return ResourceManager.GetString("RaceHumanTitle", resourceCulture);
            }
        }
        
        internal static string RaceNinjabotBuffDesc {
            get {
                return ResourceManager.GetString("RaceNinjabotBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceNinjabotDescription {
            get {
                return ResourceManager.GetString("RaceNinjabotDescription", resourceCulture);
            }
        }
        
        internal static string RaceNinjabotName {
            get {
                return ResourceManager.GetString("RaceNinjabotName", resourceCulture);
            }
        }
        
        internal static string RaceNinjabotTitle {
            get {
                return ResourceManager.GetString("RaceNinjabotTitle", resourceCulture);
            }
        }
        
        internal static string RaceOrcBuff {
            get {
                return ResourceManager.GetString("RaceOrcBuff", resourceCulture);
            }
        }
        
        internal static string RaceOrcDescrition {
            get {
                return ResourceManager.GetString("RaceOrcDescrition", resourceCulture);
            }
        }
        
        internal static string RaceOrcName {
            get {
                return ResourceManager.GetString("RaceOrcName", resourceCulture);
            }
        }
        
        internal static string RaceOrcTitle {
            get {
                return ResourceManager.GetString("RaceOrcTitle", resourceCulture);
            }
        }
        
        internal static string RaceSerpentfoldBuffDesc {
            get {
                return ResourceManager.GetString("RaceSerpentfoldBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceSerpentfolkDescription {
            get {
                return ResourceManager.GetString("RaceSerpentfolkDescription", resourceCulture);
            }
        }
        
        internal static string RaceSerpentfolkName {
            get {
                return ResourceManager.GetString("RaceSerpentfolkName", resourceCulture);
            }
        }
        
        internal static string RaceSerpentfolkTitle {
            get {
                return ResourceManager.GetString("RaceSerpentfolkTitle", resourceCulture);
            }
        }
        
        internal static string RaceShadeBuff {
            get {
                return ResourceManager.GetString("RaceShadeBuff", resourceCulture);
            }
        }
        
        internal static string RaceShadeBuffDescription {
            get {
                return ResourceManager.GetString("RaceShadeBuffDescription", resourceCulture);
            }
        }
        
        internal static string RaceShadeDescription {
            get {
                return ResourceManager.GetString("RaceShadeDescription", resourceCulture);
            }
        }
        
        internal static string RaceShadeName {
            get {
                return ResourceManager.GetString("RaceShadeName", resourceCulture);
            }
        }
        
        internal static string RaceShadeTitle {
            get {
                return ResourceManager.GetString("RaceShadeTitle", resourceCulture);
            }
        }
        
        internal static string RaceSpiritBufDesc {
            get {
                return ResourceManager.GetString("RaceSpiritBufDesc", resourceCulture);
            }
        }
        
        internal static string RaceSpiritBuff {
            get {
                return ResourceManager.GetString("RaceSpiritBuff", resourceCulture);
            }
        }
        
        internal static string RaceSpiritDescription {
            get {
                return ResourceManager.GetString("RaceSpiritDescription", resourceCulture);
            }
        }
        
        internal static string RaceSpiritName {
            get {
                return ResourceManager.GetString("RaceSpiritName", resourceCulture);
            }
        }
        
        internal static string RaceSpiritTitle {
            get {
                return ResourceManager.GetString("RaceSpiritTitle", resourceCulture);
            }
        }
        
        internal static string RaceStandardBlessing {
            get {
                return ResourceManager.GetString("RaceStandardBlessing", resourceCulture);
            }
        }
        
        internal static string RaceStandardCurse {
            get {
                return ResourceManager.GetString("RaceStandardCurse", resourceCulture);
            }
        }
        
        internal static string RaceVampireBuff {
            get {
                return ResourceManager.GetString("RaceVampireBuff", resourceCulture);
            }
        }
        
        internal static string RaceVampireDescription {
            get {
                return ResourceManager.GetString("RaceVampireDescription", resourceCulture);
            }
        }
        
        internal static string RaceVampireName {
            get {
                return ResourceManager.GetString("RaceVampireName", resourceCulture);
            }
        }
        
        internal static string RaceVampireState {
            get {
                return ResourceManager.GetString("RaceVampireState", resourceCulture);
            }
        }
        
        internal static string RaceVampireTitle {
            get {
                return ResourceManager.GetString("RaceVampireTitle", resourceCulture);
            }
        }
        
        internal static string RaceWispBuffDesc {
            get {
                return ResourceManager.GetString("RaceWispBuffDesc", resourceCulture);
            }
        }
        
        internal static string RaceWispDescription {
            get {
                return ResourceManager.GetString("RaceWispDescription", resourceCulture);
            }
        }
        
        internal static string RaceWispLess {
            get {
                return ResourceManager.GetString("RaceWispLess", resourceCulture);
            }
        }
        
        internal static string RaceWispName {
            get {
                return ResourceManager.GetString("RaceWispName", resourceCulture);
            }
        }
        
        internal static string RaceWispTitle {
            get {
                return ResourceManager.GetString("RaceWispTitle", resourceCulture);
            }
        }
        
        internal static string RoomsTutorialAurasMessage {
            get {
                return ResourceManager.GetString("RoomsTutorialAurasMessage", resourceCulture);
            }
        }
        
        internal static string RoomsTutorialDoorwaysMessage {
            get {
                return ResourceManager.GetString("RoomsTutorialDoorwaysMessage", resourceCulture);
            }
        }
        
        internal static string RoomsTutorialDoorwaysMessageExample {
            get {
                return ResourceManager.GetString("RoomsTutorialDoorwaysMessageExample", resourceCulture);
            }
        }
        
        internal static string RoomsTutorialEventRoomsMessage {
            get {
                return ResourceManager.GetString("RoomsTutorialEventRoomsMessage", resourceCulture);
            }
        }
        
        internal static string RoomsTutorialHazardsMessage {
            get {
                return ResourceManager.GetString("RoomsTutorialHazardsMessage", resourceCulture);
            }
        }
        
        internal static string RoomsTutorialHazardsMessageFire {
            get {
                return ResourceManager.GetString("RoomsTutorialHazardsMessageFire", resourceCulture);
            }
        }
        
        internal static string RoomsTutorialHazardsMessageIce {
            get {
                return ResourceManager.GetString("RoomsTutorialHazardsMessageIce", resourceCulture);
            }
        }
        
        internal static string RoomsTutorialHazardsTry {
            get {
                return ResourceManager.GetString("RoomsTutorialHazardsTry", resourceCulture);
            }
        }
        
        internal static string RoomsTutorialName {
            get {
                return ResourceManager.GetString("RoomsTutorialName", resourceCulture);
            }
        }
        
        internal static string RoomsTutorialStairsMessage {
            get {
                return ResourceManager.GetString("RoomsTutorialStairsMessage", resourceCulture);
            }
        }
        
        internal static string RoomsTutorialWelcome {
            get {
                return ResourceManager.GetString("RoomsTutorialWelcome", resourceCulture);
            }
        }
        
        internal static string RuneAirName {
            get {
                return ResourceManager.GetString("RuneAirName", resourceCulture);
            }
        }
        
        internal static string RuneAirType {
            get {
                return ResourceManager.GetString("RuneAirType", resourceCulture);
            }
        }
        
        internal static string RuneDarkName {
            get {
                return ResourceManager.GetString("RuneDarkName", resourceCulture);
            }
        }
        
        internal static string RuneDarkType {
            get {
                return ResourceManager.GetString("RuneDarkType", resourceCulture);
            }
        }
        
        internal static string RunedexScreenAllSpells {
            get {
                return ResourceManager.GetString("RunedexScreenAllSpells", resourceCulture);
            }
        }
        
        internal static string RunedexScreenCreatable {
            get {
                return ResourceManager.GetString("RunedexScreenCreatable", resourceCulture);
            }
        }
        
        internal static string RunedexScreenCurrentFilter {
            get {
                return ResourceManager.GetString("RunedexScreenCurrentFilter", resourceCulture);
            }
        }
        
        internal static string RunedexScreenDiscovered {
            get {
                return ResourceManager.GetString("RunedexScreenDiscovered", resourceCulture);
            }
        }
        
        internal static string RunedexScreenFilterByDiscovery {
            get {
                return ResourceManager.GetString("RunedexScreenFilterByDiscovery", resourceCulture);
            }
        }
        
        internal static string RunedexScreenFilterByRunes {
            get {
                return ResourceManager.GetString("RunedexScreenFilterByRunes", resourceCulture);
            }
        }
        
        internal static string RunedexScreenFilterByTags {
            get {
                return ResourceManager.GetString("RunedexScreenFilterByTags", resourceCulture);
            }
        }
        
        internal static string RunedexScreenUndiscovered {
            get {
                return ResourceManager.GetString("RunedexScreenUndiscovered", resourceCulture);
            }
        }
        
        internal static string RuneEarthName {
            get {
                return ResourceManager.GetString("RuneEarthName", resourceCulture);
            }
        }
    }
}
