namespace Runers {
    internal partial class GameText {

        internal static string EnemyChampionModStormborn {
            get {
                return ResourceManager.GetString("EnemyChampionModStormborn", resourceCulture);
            }
        }
        
        internal static string EnemyChampionModSummoner {
            get {
                return ResourceManager.GetString("EnemyChampionModSummoner", resourceCulture);
            }
        }
        
        internal static string EnemyChampionModSwift {
            get {
                return ResourceManager.GetString("EnemyChampionModSwift", resourceCulture);
            }
        }
        
        internal static string EnemyChampionModWaller {
            get {
                return ResourceManager.GetString("EnemyChampionModWaller", resourceCulture);
            }
        }
        
        internal static string EnemyEscortName {
            get {
                return ResourceManager.GetString("EnemyEscortName", resourceCulture);
            }
        }
        
        internal static string EnemyFloatingBrainBuffBesc {
            get {
                return ResourceManager.GetString("EnemyFloatingBrainBuffBesc", resourceCulture);
            }
        }
        
        internal static string EnemyFloatingBrainMindTricks {
            get {
                return ResourceManager.GetString("EnemyFloatingBrainMindTricks", resourceCulture);
            }
        }
        
        internal static string EnemyMagicWispName {
            get {
                return ResourceManager.GetString("EnemyMagicWispName", resourceCulture);
            }
        }
        
        internal static string EnemyPortalDestroyerName {
            get {
                return ResourceManager.GetString("EnemyPortalDestroyerName", resourceCulture);
            }
        }
        
        internal static string EnemyTypeAbomination {
            get {
                return ResourceManager.GetString("EnemyTypeAbomination", resourceCulture);
            }
        }
        
        internal static string EnemyTypeBeast {
            get {
                return ResourceManager.GetString("EnemyTypeBeast", resourceCulture);
            }
        }
        
        internal static string EnemyTypeBoss {
            get {
                return ResourceManager.GetString("EnemyTypeBoss", resourceCulture);
            }
        }
        
        internal static string EnemyTypeBug {
            get {
                return ResourceManager.GetString("EnemyTypeBug", resourceCulture);
            }
        }
        
        internal static string EnemyTypeDemon {
            get {
                return ResourceManager.GetString("EnemyTypeDemon", resourceCulture);
            }
        }
        
        internal static string EnemyTypeDestructible {
            get {
                return ResourceManager.GetString("EnemyTypeDestructible", resourceCulture);
            }
        }
        
        internal static string EnemyTypeEarthen {
            get {
                return ResourceManager.GetString("EnemyTypeEarthen", resourceCulture);
            }
        }
        
        internal static string EnemyTypeElemental {
            get {
                return ResourceManager.GetString("EnemyTypeElemental", resourceCulture);
            }
        }
        
        internal static string EnemyTypeHumanoid {
            get {
                return ResourceManager.GetString("EnemyTypeHumanoid", resourceCulture);
            }
        }
        
        internal static string EnemyTypeNone {
            get {
                return ResourceManager.GetString("EnemyTypeNone", resourceCulture);
            }
        }
        
        internal static string EnemyTypePlayer {
            get {
                return ResourceManager.GetString("EnemyTypePlayer", resourceCulture);
            }
        }
        
        internal static string EnemyTypeRunicMage {
            get {
                return ResourceManager.GetString("EnemyTypeRunicMage", resourceCulture);
            }
        }
        
        internal static string EnemyTypeUndead {
            get {
                return ResourceManager.GetString("EnemyTypeUndead", resourceCulture);
            }
        }
        
        internal static string EnemyWispHunterName {
            get {
                return ResourceManager.GetString("EnemyWispHunterName", resourceCulture);
            }
        }
        
        internal static string ErrorString {
            get {
                return ResourceManager.GetString("ErrorString", resourceCulture);
            }
        }
        
        internal static string EventRoomArenaDescription {
            get {
                return ResourceManager.GetString("EventRoomArenaDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomArenaName {
            get {
                return ResourceManager.GetString("EventRoomArenaName", resourceCulture);
            }
        }
        
        internal static string EventRoomEruptionDescription {
            get {
                return ResourceManager.GetString("EventRoomEruptionDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomEruptionName {
            get {
                return ResourceManager.GetString("EventRoomEruptionName", resourceCulture);
            }
        }
        
        internal static string EventRoomEscortDescription {
            get {
                return ResourceManager.GetString("EventRoomEscortDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomEscortName {
            get {
                return ResourceManager.GetString("EventRoomEscortName", resourceCulture);
            }
        }
        
        internal static string EventRoomEscortThanks1 {
            get {
                return ResourceManager.GetString("EventRoomEscortThanks1", resourceCulture);
            }
        }
        
        internal static string EventRoomEscortThanks2 {
            get {
                return ResourceManager.GetString("EventRoomEscortThanks2", resourceCulture);
            }
        }
        
        internal static string EventRoomEscortThanks3 {
            get {
                return ResourceManager.GetString("EventRoomEscortThanks3", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10AirDescription {
            get {
                return ResourceManager.GetString("EventRoomFloor10AirDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10AirName {
            get {
                return ResourceManager.GetString("EventRoomFloor10AirName", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10DarkDescription {
            get {
                return ResourceManager.GetString("EventRoomFloor10DarkDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10DarkName {
            get {
                return ResourceManager.GetString("EventRoomFloor10DarkName", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10EarthDescription {
            get {
                return ResourceManager.GetString("EventRoomFloor10EarthDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10EarthName {
            get {
                return ResourceManager.GetString("EventRoomFloor10EarthName", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10EntropyDescription {
            get {
                return ResourceManager.GetString("EventRoomFloor10EntropyDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10EntropyName {
            get {
                return ResourceManager.GetString("EventRoomFloor10EntropyName", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10FireDescription {
            get {
                return ResourceManager.GetString("EventRoomFloor10FireDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10FireName {
            get {
                return ResourceManager.GetString("EventRoomFloor10FireName", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10LightDescription {
            get {
                return ResourceManager.GetString("EventRoomFloor10LightDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10LightName {
            get {
                return ResourceManager.GetString("EventRoomFloor10LightName", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10MindDescription {
            get {
                return ResourceManager.GetString("EventRoomFloor10MindDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10MindName {
            get {
                return ResourceManager.GetString("EventRoomFloor10MindName", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10ShockDescription {
            get {
                return ResourceManager.GetString("EventRoomFloor10ShockDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10ShockName {
            get {
                return ResourceManager.GetString("EventRoomFloor10ShockName", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10SpeedDescription {
            get {
                return ResourceManager.GetString("EventRoomFloor10SpeedDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10SpeedName {
            get {
                return ResourceManager.GetString("EventRoomFloor10SpeedName", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10WaterDescription {
            get {
                return ResourceManager.GetString("EventRoomFloor10WaterDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomFloor10WaterName {
            get {
                return ResourceManager.GetString("EventRoomFloor10WaterName", resourceCulture);
            }
        }
        
        internal static string EventRoomHitListDescription {
            get {
                return ResourceManager.GetString("EventRoomHitListDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomHitListName {
            get {
                return ResourceManager.GetString("EventRoomHitListName", resourceCulture);
            }
        }
        
        internal static string EventRoomLivingStatuesDescription {
            get {
                return ResourceManager.GetString("EventRoomLivingStatuesDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomLivingStatuesName {
            get {
                return ResourceManager.GetString("EventRoomLivingStatuesName", resourceCulture);
            }
        }
        
        internal static string EventRoomMagicWranglerDescription {
            get {
                return ResourceManager.GetString("EventRoomMagicWranglerDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomMagicWranglerName {
            get {
                return ResourceManager.GetString("EventRoomMagicWranglerName", resourceCulture);
            }
        }
        
        internal static string EventRoomMemoryDescription {
            get {
                return ResourceManager.GetString("EventRoomMemoryDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomMemoryName {
            get {
                return ResourceManager.GetString("EventRoomMemoryName", resourceCulture);
            }
        }
        
        internal static string EventRoomPortalProtectorDescription {
            get {
                return ResourceManager.GetString("EventRoomPortalProtectorDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomPortalProtectorName {
            get {
                return ResourceManager.GetString("EventRoomPortalProtectorName", resourceCulture);
            }
        }
        
        internal static string EventRoomShrinkifyBuff {
            get {
                return ResourceManager.GetString("EventRoomShrinkifyBuff", resourceCulture);
            }
        }
        
        internal static string EventRoomShrinkifyDescription {
            get {
                return ResourceManager.GetString("EventRoomShrinkifyDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomShrinkifyName {
            get {
                return ResourceManager.GetString("EventRoomShrinkifyName", resourceCulture);
            }
        }
        
        internal static string EventRoomSpawningPitsDescription {
            get {
                return ResourceManager.GetString("EventRoomSpawningPitsDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomSpawningPitsName {
            get {
                return ResourceManager.GetString("EventRoomSpawningPitsName", resourceCulture);
            }
        }
        
        internal static string EventRoomStasisBuffDesc {
            get {
                return ResourceManager.GetString("EventRoomStasisBuffDesc", resourceCulture);
            }
        }
        
        internal static string EventRoomStasisDescription {
            get {
                return ResourceManager.GetString("EventRoomStasisDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomStasisName {
            get {
                return ResourceManager.GetString("EventRoomStasisName", resourceCulture);
            }
        }
        
        internal static string EventRoomSurpriseAssaultDescription {
            get {
                return ResourceManager.GetString("EventRoomSurpriseAssaultDescription", resourceCulture);
            }
        }
        
        internal static string EventRoomSurpriseAssaultName {
            get {
                return ResourceManager.GetString("EventRoomSurpriseAssaultName", resourceCulture);
            }
        }
        
        internal static string EventRoomWispsNeeded {
            get {
                return ResourceManager.GetString("EventRoomWispsNeeded", resourceCulture);
            }
        }
        
        internal static string EventRoomWispsRemaining {
            get {
                return ResourceManager.GetString("EventRoomWispsRemaining", resourceCulture);
            }
        }
        
        internal static string ExperienceBarString {
            get {
                return ResourceManager.GetString("ExperienceBarString", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenAchievements {
            get {
                return ResourceManager.GetString("FileSelectionScreenAchievements", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenChallenges {
            get {
                return ResourceManager.GetString("FileSelectionScreenChallenges", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenCreate {
            get {
                return ResourceManager.GetString("FileSelectionScreenCreate", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenCreateOrders {
            get {
                return ResourceManager.GetString("FileSelectionScreenCreateOrders", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenCreateTitle {
            get {
                return ResourceManager.GetString("FileSelectionScreenCreateTitle", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenDelete {
            get {
                return ResourceManager.GetString("FileSelectionScreenDelete", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenDeleteConfirmation {
            get {
                return ResourceManager.GetString("FileSelectionScreenDeleteConfirmation", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenDeleteTitle {
            get {
                return ResourceManager.GetString("FileSelectionScreenDeleteTitle", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenFailure {
            get {
                return ResourceManager.GetString("FileSelectionScreenFailure", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenFilenameUse {
            get {
                return ResourceManager.GetString("FileSelectionScreenFilenameUse", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenInvalidChar {
            get {
                return ResourceManager.GetString("FileSelectionScreenInvalidChar", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenSaveFilePath {
            get {
                return ResourceManager.GetString("FileSelectionScreenSaveFilePath", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenSelectDelete {
            get {
                return ResourceManager.GetString("FileSelectionScreenSelectDelete", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenSpellsDiscovered {
            get {
                return ResourceManager.GetString("FileSelectionScreenSpellsDiscovered", resourceCulture);
            }
        }
        
        internal static string FileSelectionScreenTitle {
            get {
                return ResourceManager.GetString("FileSelectionScreenTitle", resourceCulture);
            }
        }
        
        internal static string Floor10LightBuff {
            get {
                return ResourceManager.GetString("Floor10LightBuff", resourceCulture);
            }
        }
        
        internal static string Floor10MindBuff {
            get {
                return ResourceManager.GetString("Floor10MindBuff", resourceCulture);
            }
        }
        
        internal static string Floor10SpeedBuff {
            get {
                return ResourceManager.GetString("Floor10SpeedBuff", resourceCulture);
            }
        }
        
        internal static string FocusLost {
            get {
                return ResourceManager.GetString("FocusLost", resourceCulture);
            }
        }
        
        internal static string GameQuitConfirmation {
            get {
                return ResourceManager.GetString("GameQuitConfirmation", resourceCulture);
            }
        }
        
        internal static string GlobalStatusGameSaved {
            get {
                return ResourceManager.GetString("GlobalStatusGameSaved", resourceCulture);
            }
        }
        
        internal static string GlobalStatusMusic {
            get {
                return ResourceManager.GetString("GlobalStatusMusic", resourceCulture);
            }
        }
        
        internal static string GlobalStatusRunedexUpdated {
            get {
                return ResourceManager.GetString("GlobalStatusRunedexUpdated", resourceCulture);
            }
        }
        
        internal static string HazardBuffBurn {
            get {
                return ResourceManager.GetString("HazardBuffBurn", resourceCulture);
            }
        }
        
        internal static string HazardBuffFast {
            get {
                return ResourceManager.GetString("HazardBuffFast", resourceCulture);
            }
        }
        
        internal static string HazardBuffSlow {
            get {
                return ResourceManager.GetString("HazardBuffSlow", resourceCulture);
            }
        }
        
        internal static string HazardBulletDurationDown {
            get {
                return ResourceManager.GetString("HazardBulletDurationDown", resourceCulture);
            }
        }
        
        internal static string HazardBulletDurationUp {
            get {
                return ResourceManager.GetString("HazardBulletDurationUp", resourceCulture);
            }
        }
        
        internal static string HazardBulletSizeDown {
            get {
                return ResourceManager.GetString("HazardBulletSizeDown", resourceCulture);
            }
        }
        
        internal static string HazardBulletSizeUp {
            get {
                return ResourceManager.GetString("HazardBulletSizeUp", resourceCulture);
            }
        }
        
        internal static string HazardBulletSpeedDown {
            get {
                return ResourceManager.GetString("HazardBulletSpeedDown", resourceCulture);
            }
        }
        
        internal static string HazardBulletSpeedUp {
            get {
                return ResourceManager.GetString("HazardBulletSpeedUp", resourceCulture);
            }
        }
        
        internal static string HazardCooldownDown {
            get {
                return ResourceManager.GetString("HazardCooldownDown", resourceCulture);
            }
        }
        
        internal static string HazardCooldownUp {
            get {
                return ResourceManager.GetString("HazardCooldownUp", resourceCulture);
            }
        }
        
        internal static string HazardCritChanceDown {
            get {
                return ResourceManager.GetString("HazardCritChanceDown", resourceCulture);
            }
        }
        
        internal static string HazardCritChanceUp {
            get {
                return ResourceManager.GetString("HazardCritChanceUp", resourceCulture);
            }
        }
        
        internal static string HazardCritDamageDown {
            get {
                return ResourceManager.GetString("HazardCritDamageDown", resourceCulture);
            }
        }
        
        internal static string HazardCritDamageTakenDown {
            get {
                return ResourceManager.GetString("HazardCritDamageTakenDown", resourceCulture);
            }
        }
        
        internal static string HazardCritDamageTakenUp {
            get {
                return ResourceManager.GetString("HazardCritDamageTakenUp", resourceCulture);
            }
        }
        
        internal static string HazardCritDamageUp {
            get {
                return ResourceManager.GetString("HazardCritDamageUp", resourceCulture);
            }
        }
        
        internal static string HazardDamageDown {
            get {
                return ResourceManager.GetString("HazardDamageDown", resourceCulture);
            }
        }
        
        internal static string HazardDefenseDown {
            get {
                return ResourceManager.GetString("HazardDefenseDown", resourceCulture);
            }
        }
        
        internal static string HazardDefenseUp {
            get {
                return ResourceManager.GetString("HazardDefenseUp", resourceCulture);
            }
        }
        
        internal static string HazardDensityDown {
            get {
                return ResourceManager.GetString("HazardDensityDown", resourceCulture);
            }
        }
        
        internal static string HazardDensityUp {
            get {
                return ResourceManager.GetString("HazardDensityUp", resourceCulture);
            }
        }
        
        internal static string HazardFirePitName {
            get {
                return ResourceManager.GetString("HazardFirePitName", resourceCulture);
            }
        }
        
        internal static string HazardFizzleDown {
            get {
                return ResourceManager.GetString("HazardFizzleDown", resourceCulture);
            }
        }
        
        internal static string HazardFizzleUp {
            get {
                return ResourceManager.GetString("HazardFizzleUp", resourceCulture);
            }
        }
        
        internal static string HazardGlobalCooldownDown {
            get {
                return ResourceManager.GetString("HazardGlobalCooldownDown", resourceCulture);
            }
        }
        
        internal static string HazardGlobalCooldownUp {
            get {
                return ResourceManager.GetString("HazardGlobalCooldownUp", resourceCulture);
            }
        }
        
        internal static string HazardIcePatchName {
            get {
                return ResourceManager.GetString("HazardIcePatchName", resourceCulture);
            }
        }
        
        internal static string HazardKnockbackDown {
            get {
                return ResourceManager.GetString("HazardKnockbackDown", resourceCulture);
            }
        }
        
        internal static string HazardKnockbackUp {
            get {
                return ResourceManager.GetString("HazardKnockbackUp", resourceCulture);
            }
        }
        
        internal static string HazardMudGolemRemains {
            get {
                return ResourceManager.GetString("HazardMudGolemRemains", resourceCulture);
            }
        }
        
        internal static string HazardRuneLevels {
            get {
                return ResourceManager.GetString("HazardRuneLevels", resourceCulture);
            }
        }
        
        internal static string HazardRuneLevelsUp {
            get {
                return ResourceManager.GetString("HazardRuneLevelsUp", resourceCulture);
            }
        }
        
        internal static string HealthBarString {
            get {
                return ResourceManager.GetString("HealthBarString", resourceCulture);
            }
        }
        
        internal static string HudBuffs {
            get {
                return ResourceManager.GetString("HudBuffs", resourceCulture);
            }
        }
        
        internal static string InventoryScreenPlayingOnMessage {
            get {
                return ResourceManager.GetString("InventoryScreenPlayingOnMessage", resourceCulture);
            }
        }
        
        internal static string InventoryScreenPlayingOnString {
            get {
                return ResourceManager.GetString("InventoryScreenPlayingOnString", resourceCulture);
            }
        }
        
        internal static string InventoryScreenWithString {
            get {
                return ResourceManager.GetString("InventoryScreenWithString", resourceCulture);
            }
        }
        
        internal static string KeyAdd {
            get {
                return ResourceManager.GetString("KeyAdd", resourceCulture);
            }
        }
        
        internal static string KeyBackspace {
            get {
                return ResourceManager.GetString("KeyBackspace", resourceCulture);
            }
        }
        
        internal static string KeyDecimal {
            get {
                return ResourceManager.GetString("KeyDecimal", resourceCulture);
            }
        }
        
        internal static string KeyDelete {
            get {
                return ResourceManager.GetString("KeyDelete", resourceCulture);
            }
        }
        
        internal static string KeyDivide {
            get {
                return ResourceManager.GetString("KeyDivide", resourceCulture);
            }
        }
        
        internal static string KeyEnd {
            get {
                return ResourceManager.GetString("KeyEnd", resourceCulture);
            }
        }
        
        internal static string KeyEscape {
            get {
                return ResourceManager.GetString("KeyEscape", resourceCulture);
            }
        }
        
        internal static string KeyExtraMouse1 {
            get {
                return ResourceManager.GetString("KeyExtraMouse1", resourceCulture);
            }
        }
        
        internal static string KeyExtraMouse2 {
            get {
                return ResourceManager.GetString("KeyExtraMouse2", resourceCulture);
            }
        }
        
        internal static string KeyHome {
            get {
                return ResourceManager.GetString("KeyHome", resourceCulture);
            }
        }
        
        internal static string KeyInsert {
            get {
                return ResourceManager.GetString("KeyInsert", resourceCulture);
            }
        }
        
        internal static string KeyLeftAlt {
            get {
                return ResourceManager.GetString("KeyLeftAlt", resourceCulture);
            }
        }
        
        internal static string KeyLeftControl {
            get {
                return ResourceManager.GetString("KeyLeftControl", resourceCulture);
            }
        }
        
        internal static string KeyLeftMouse {
            get {
                return ResourceManager.GetString("KeyLeftMouse", resourceCulture);
            }
        }
        
        internal static string KeyLeftShift {
            get {
                return ResourceManager.GetString("KeyLeftShift", resourceCulture);
            }
        }
        
        internal static string KeyMiddleMouse {
            get {
                return ResourceManager.GetString("KeyMiddleMouse", resourceCulture);
            }
        }
        
        internal static string KeyMultiply {
            get {
                return ResourceManager.GetString("KeyMultiply", resourceCulture);
            }
        }
        
        internal static string KeyNumpadPrefix {
            get {
                return ResourceManager.GetString("KeyNumpadPrefix", resourceCulture);
            }
        }
        
        internal static string KeyPageDown {
            get {
                return ResourceManager.GetString("KeyPageDown", resourceCulture);
            }
        }
        
        internal static string KeyPageUp {
            get {
                return ResourceManager.GetString("KeyPageUp", resourceCulture);
            }
        }
        
        internal static string KeyRightAlt {
            get {
                return ResourceManager.GetString("KeyRightAlt", resourceCulture);
            }
        }
        
        internal static string KeyRightControl {
            get {
                return ResourceManager.GetString("KeyRightControl", resourceCulture);
            }
        }
        
        internal static string KeyRightMouse {
            get {
                return ResourceManager.GetString("KeyRightMouse", resourceCulture);
            }
        }
        
        internal static string KeyRightShift {
            get {
                return ResourceManager.GetString("KeyRightShift", resourceCulture);
            }
        }
        
        internal static string KeySpace {
            get {
                return ResourceManager.GetString("KeySpace", resourceCulture);
            }
        }
        
        internal static string KeySubtract {
            get {
                return ResourceManager.GetString("KeySubtract", resourceCulture);
            }
        }
        
        internal static string KeyTab {
            get {
                return ResourceManager.GetString("KeyTab", resourceCulture);
            }
        }
        
        internal static string LevelUpNextLevel {
            get {
                return ResourceManager.GetString("LevelUpNextLevel", resourceCulture);
            }
        }
        
        internal static string LevelUpSelectTrait {
            get {
                return ResourceManager.GetString("LevelUpSelectTrait", resourceCulture);
            }
        }
        
        internal static string LightBoss2BlessingBuff {
            get {
                return ResourceManager.GetString("LightBoss2BlessingBuff", resourceCulture);
            }
        }
        
        internal static string LoadingChallengeMessage {
            get {
                return ResourceManager.GetString("LoadingChallengeMessage", resourceCulture);
            }
        }
        
        internal static string LoadingMenuMessage {
            get {
                return ResourceManager.GetString("LoadingMenuMessage", resourceCulture);
            }
        }
        
        internal static string LoadingScreenCastSlot1 {
            get {
                return ResourceManager.GetString("LoadingScreenCastSlot1", resourceCulture);
            }
        }
        
        internal static string LoadingScreenCastSlot2 {
            get {
                return ResourceManager.GetString("LoadingScreenCastSlot2", resourceCulture);
            }
        }
        
        internal static string LoadingScreenCastSlot3 {
            get {
                return ResourceManager.GetString("LoadingScreenCastSlot3", resourceCulture);
            }
        }
        
        internal static string LoadingScreenCastSlot4 {
            get {
                return ResourceManager.GetString("LoadingScreenCastSlot4", resourceCulture);
            }
        }
        
        internal static string LoadingScreenClassAbility {
            get {
                return ResourceManager.GetString("LoadingScreenClassAbility", resourceCulture);
            }
        }
        
        internal static string LoadingScreenDown {
            get {
                return ResourceManager.GetString("LoadingScreenDown", resourceCulture);
            }
        }
        
        internal static string LoadingScreenInventory {
            get {
                return ResourceManager.GetString("LoadingScreenInventory", resourceCulture);
            }
        }
        
        internal static string LoadingScreenLeft {
            get {
                return ResourceManager.GetString("LoadingScreenLeft", resourceCulture);
            }
        }
        
        internal static string LoadingScreenLoading {
            get {
                return ResourceManager.GetString("LoadingScreenLoading", resourceCulture);
            }
        }
        
        internal static string LoadingScreenMap {
            get {
                return ResourceManager.GetString("LoadingScreenMap", resourceCulture);
            }
        }
        
        internal static string LoadingScreenPauseGame {
            get {
                return ResourceManager.GetString("LoadingScreenPauseGame", resourceCulture);
            }
        }
        
        internal static string LoadingScreenPressContinue {
            get {
                return ResourceManager.GetString("LoadingScreenPressContinue", resourceCulture);
            }
        }
        
        internal static string LoadingScreenRight {
            get {
                return ResourceManager.GetString("LoadingScreenRight", resourceCulture);
            }
        }
        
        internal static string LoadingScreenStats {
            get {
                return ResourceManager.GetString("LoadingScreenStats", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip1 {
            get {
                return ResourceManager.GetString("LoadingScreenTip1", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip10 {
            get {
                return ResourceManager.GetString("LoadingScreenTip10", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip10Helper {
            get {
                return ResourceManager.GetString("LoadingScreenTip10Helper", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip11 {
            get {
                return ResourceManager.GetString("LoadingScreenTip11", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip12 {
            get {
                return ResourceManager.GetString("LoadingScreenTip12", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip2 {
            get {
                return ResourceManager.GetString("LoadingScreenTip2", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip3 {
            get {
                return ResourceManager.GetString("LoadingScreenTip3", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip4 {
            get {
                return ResourceManager.GetString("LoadingScreenTip4", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip5 {
            get {
                return ResourceManager.GetString("LoadingScreenTip5", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip6 {
            get {
                return ResourceManager.GetString("LoadingScreenTip6", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip7 {
            get {
                return ResourceManager.GetString("LoadingScreenTip7", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip8 {
            get {
                return ResourceManager.GetString("LoadingScreenTip8", resourceCulture);
            }
        }
        
        internal static string LoadingScreenTip9 {
            get {
                return ResourceManager.GetString("LoadingScreenTip9", resourceCulture);
            }
        }
        
        internal static string LoadingScreenUp {
            get {
                return ResourceManager.GetString("LoadingScreenUp", resourceCulture);
            }
        }
        
        internal static string LoadingTutorialMessage {
            get {
                return ResourceManager.GetString("LoadingTutorialMessage", resourceCulture);
            }
        }
        
        internal static string MainMenuFirstTimeConfirmation {
            get {
                return ResourceManager.GetString("MainMenuFirstTimeConfirmation", resourceCulture);
            }
        }
        
        internal static string MainMenuSendBugs {
            get {
                return ResourceManager.GetString("MainMenuSendBugs", resourceCulture);
            }
        }
        
        internal static string MainMenuVisitOurSite {
            get {
                return ResourceManager.GetString("MainMenuVisitOurSite", resourceCulture);
            }
        }
        
        internal static string MaxStones {
            get {
                return ResourceManager.GetString("MaxStones", resourceCulture);
            }
        }
        
        internal static string MenuOptionBeastiary {
            get {
                return ResourceManager.GetString("MenuOptionBeastiary", resourceCulture);
            }
        }
        
        internal static string MenuOptionInventory {
            get {
                return ResourceManager.GetString("MenuOptionInventory", resourceCulture);
            }
        }
        
        internal static string MenuOptionOptions {
            get {
                return ResourceManager.GetString("MenuOptionOptions", resourceCulture);
            }
        }
        
        internal static string MenuOptionQuickStats {
            get {
                return ResourceManager.GetString("MenuOptionQuickStats", resourceCulture);
            }
        }
        
        internal static string MenuOptionQuit {
            get {
                return ResourceManager.GetString("MenuOptionQuit", resourceCulture);
            }
        }
        
        internal static string MenuOptionResume {
            get {
                return ResourceManager.GetString("MenuOptionResume", resourceCulture);
            }
        }
        
        internal static string MenuOptionRunedex {
            get {
                return ResourceManager.GetString("MenuOptionRunedex", resourceCulture);
            }
        }
        
        internal static string MenuOptionsAchievements {
            get {
                return ResourceManager.GetString("MenuOptionsAchievements", resourceCulture);
            }
        }
        
        internal static string MenuOptionsAdventure {
            get {
                return ResourceManager.GetString("MenuOptionsAdventure", resourceCulture);
            }
        }
        
        internal static string MenuOptionsBack {
            get {
                return ResourceManager.GetString("MenuOptionsBack", resourceCulture);
            }
        }
        
        internal static string MenuOptionsChallenges {
            get {
                return ResourceManager.GetString("MenuOptionsChallenges", resourceCulture);
            }
        }
        
        internal static string MenuOptionsChangeProfile {
            get {
                return ResourceManager.GetString("MenuOptionsChangeProfile", resourceCulture);
            }
        }
        
        internal static string MenuOptionsCredits {
            get {
                return ResourceManager.GetString("MenuOptionsCredits", resourceCulture);
            }
        }
        
        internal static string MenuOptionsExit {
            get {
                return ResourceManager.GetString("MenuOptionsExit", resourceCulture);
            }
        }
    }
}
