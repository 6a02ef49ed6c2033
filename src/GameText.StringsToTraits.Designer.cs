namespace Runers {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class GameText {

        /// <summary>
        ///   Returns the string with the name 'StringComplete'.
        /// </summary>
        internal static string StringComplete {
            get {
                return ResourceManager.GetString("StringComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringConeSize'.
        /// </summary>
        internal static string StringConeSize {
            get {
                return ResourceManager.GetString("StringConeSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringContinue'.
        /// </summary>
        internal static string StringContinue {
            get {
                return ResourceManager.GetString("StringContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringControls'.
        /// </summary>
        internal static string StringControls {
            get {
                return ResourceManager.GetString("StringControls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringCooldowns'.
        /// </summary>
        internal static string StringCooldowns {
            get {
                return ResourceManager.GetString("StringCooldowns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringCrit'.
        /// </summary>
        internal static string StringCrit {
            get {
                return ResourceManager.GetString("StringCrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringCritChance'.
        /// </summary>
        internal static string StringCritChance {
            get {
                return ResourceManager.GetString("StringCritChance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringCritDamage'.
        /// </summary>
        internal static string StringCritDamage {
            get {
                return ResourceManager.GetString("StringCritDamage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringCritDamagePlus'.
        /// </summary>
        internal static string StringCritDamagePlus {
            get {
                return ResourceManager.GetString("StringCritDamagePlus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringCritDefense'.
        /// </summary>
        internal static string StringCritDefense {
            get {
                return ResourceManager.GetString("StringCritDefense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringCritMult'.
        /// </summary>
        internal static string StringCritMult {
            get {
                return ResourceManager.GetString("StringCritMult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringCurrentProfile'.
        /// </summary>
        internal static string StringCurrentProfile {
            get {
                return ResourceManager.GetString("StringCurrentProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDamage'.
        /// </summary>
        internal static string StringDamage {
            get {
                return ResourceManager.GetString("StringDamage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDamageDealt'.
        /// </summary>
        internal static string StringDamageDealt {
            get {
                return ResourceManager.GetString("StringDamageDealt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDamageFactor'.
        /// </summary>
        internal static string StringDamageFactor {
            get {
                return ResourceManager.GetString("StringDamageFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDamageTaken'.
        /// </summary>
        internal static string StringDamageTaken {
            get {
                return ResourceManager.GetString("StringDamageTaken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDead'.
        /// </summary>
        internal static string StringDead {
            get {
                return ResourceManager.GetString("StringDead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDebuff'.
        /// </summary>
        internal static string StringDebuff {
            get {
                return ResourceManager.GetString("StringDebuff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDebuffLinger'.
        /// </summary>
        internal static string StringDebuffLinger {
            get {
                return ResourceManager.GetString("StringDebuffLinger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDefaults'.
        /// </summary>
        internal static string StringDefaults {
            get {
                return ResourceManager.GetString("StringDefaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDefense'.
        /// </summary>
        internal static string StringDefense {
            get {
                return ResourceManager.GetString("StringDefense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDelay'.
        /// </summary>
        internal static string StringDelay {
            get {
                return ResourceManager.GetString("StringDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDensity'.
        /// </summary>
        internal static string StringDensity {
            get {
                return ResourceManager.GetString("StringDensity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDescription'.
        /// </summary>
        internal static string StringDescription {
            get {
                return ResourceManager.GetString("StringDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDisabled'.
        /// </summary>
        internal static string StringDisabled {
            get {
                return ResourceManager.GetString("StringDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDiscovered'.
        /// </summary>
        internal static string StringDiscovered {
            get {
                return ResourceManager.GetString("StringDiscovered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDot'.
        /// </summary>
        internal static string StringDot {
            get {
                return ResourceManager.GetString("StringDot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDropRadius'.
        /// </summary>
        internal static string StringDropRadius {
            get {
                return ResourceManager.GetString("StringDropRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDuration'.
        /// </summary>
        internal static string StringDuration {
            get {
                return ResourceManager.GetString("StringDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringDurationAbbreviation'.
        /// </summary>
        internal static string StringDurationAbbreviation {
            get {
                return ResourceManager.GetString("StringDurationAbbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringEffects'.
        /// </summary>
        internal static string StringEffects {
            get {
                return ResourceManager.GetString("StringEffects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringEnabled'.
        /// </summary>
        internal static string StringEnabled {
            get {
                return ResourceManager.GetString("StringEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringEnemy'.
        /// </summary>
        internal static string StringEnemy {
            get {
                return ResourceManager.GetString("StringEnemy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringEnglish'.
        /// </summary>
        internal static string StringEnglish {
            get {
                return ResourceManager.GetString("StringEnglish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringEnter'.
        /// </summary>
        internal static string StringEnter {
            get {
                return ResourceManager.GetString("StringEnter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringErrorSeeLogs'.
        /// </summary>
        internal static string StringErrorSeeLogs {
            get {
                return ResourceManager.GetString("StringErrorSeeLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringEvent'.
        /// </summary>
        internal static string StringEvent {
            get {
                return ResourceManager.GetString("StringEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringExit'.
        /// </summary>
        internal static string StringExit {
            get {
                return ResourceManager.GetString("StringExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringExplosion'.
        /// </summary>
        internal static string StringExplosion {
            get {
                return ResourceManager.GetString("StringExplosion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringExtraChance'.
        /// </summary>
        internal static string StringExtraChance {
            get {
                return ResourceManager.GetString("StringExtraChance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringFactor'.
        /// </summary>
        internal static string StringFactor {
            get {
                return ResourceManager.GetString("StringFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringFailed'.
        /// </summary>
        internal static string StringFailed {
            get {
                return ResourceManager.GetString("StringFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringFire'.
        /// </summary>
        internal static string StringFire {
            get {
                return ResourceManager.GetString("StringFire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringFireDuration'.
        /// </summary>
        internal static string StringFireDuration {
            get {
                return ResourceManager.GetString("StringFireDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringFireRate'.
        /// </summary>
        internal static string StringFireRate {
            get {
                return ResourceManager.GetString("StringFireRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringFloor'.
        /// </summary>
        internal static string StringFloor {
            get {
                return ResourceManager.GetString("StringFloor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringForce'.
        /// </summary>
        internal static string StringForce {
            get {
                return ResourceManager.GetString("StringForce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringFriends'.
        /// </summary>
        internal static string StringFriends {
            get {
                return ResourceManager.GetString("StringFriends", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringGameOver'.
        /// </summary>
        internal static string StringGameOver {
            get {
                return ResourceManager.GetString("StringGameOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringGCD'.
        /// </summary>
        internal static string StringGCD {
            get {
                return ResourceManager.GetString("StringGCD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringGerman'.
        /// </summary>
        internal static string StringGerman {
            get {
                return ResourceManager.GetString("StringGerman", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringGlobal'.
        /// </summary>
        internal static string StringGlobal {
            get {
                return ResourceManager.GetString("StringGlobal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringGlobalCooldown'.
        /// </summary>
        internal static string StringGlobalCooldown {
            get {
                return ResourceManager.GetString("StringGlobalCooldown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringGo'.
        /// </summary>
        internal static string StringGo {
            get {
                return ResourceManager.GetString("StringGo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringGrab'.
        /// </summary>
        internal static string StringGrab {
            get {
                return ResourceManager.GetString("StringGrab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringGrowing'.
        /// </summary>
        internal static string StringGrowing {
            get {
                return ResourceManager.GetString("StringGrowing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringGrowSpeed'.
        /// </summary>
        internal static string StringGrowSpeed {
            get {
                return ResourceManager.GetString("StringGrowSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringHealth'.
        /// </summary>
        internal static string StringHealth {
            get {
                return ResourceManager.GetString("StringHealth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringHelixWidth'.
        /// </summary>
        internal static string StringHelixWidth {
            get {
                return ResourceManager.GetString("StringHelixWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringHigh'.
        /// </summary>
        internal static string StringHigh {
            get {
                return ResourceManager.GetString("StringHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringHold'.
        /// </summary>
        internal static string StringHold {
            get {
                return ResourceManager.GetString("StringHold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringHomingPower'.
        /// </summary>
        internal static string StringHomingPower {
            get {
                return ResourceManager.GetString("StringHomingPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringHotkeySlots'.
        /// </summary>
        internal static string StringHotkeySlots {
            get {
                return ResourceManager.GetString("StringHotkeySlots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringIce'.
        /// </summary>
        internal static string StringIce {
            get {
                return ResourceManager.GetString("StringIce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringIllusion'.
        /// </summary>
        internal static string StringIllusion {
            get {
                return ResourceManager.GetString("StringIllusion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringIncrease'.
        /// </summary>
        internal static string StringIncrease {
            get {
                return ResourceManager.GetString("StringIncrease", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringInfo'.
        /// </summary>
        internal static string StringInfo {
            get {
                return ResourceManager.GetString("StringInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringInstant'.
        /// </summary>
        internal static string StringInstant {
            get {
                return ResourceManager.GetString("StringInstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringJabCD'.
        /// </summary>
        internal static string StringJabCD {
            get {
                return ResourceManager.GetString("StringJabCD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringKnockback'.
        /// </summary>
        internal static string StringKnockback {
            get {
                return ResourceManager.GetString("StringKnockback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLarge'.
        /// </summary>
        internal static string StringLarge {
            get {
                return ResourceManager.GetString("StringLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLayingTime'.
        /// </summary>
        internal static string StringLayingTime {
            get {
                return ResourceManager.GetString("StringLayingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLeaderboard'.
        /// </summary>
        internal static string StringLeaderboard {
            get {
                return ResourceManager.GetString("StringLeaderboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLeaderboardRank'.
        /// </summary>
        internal static string StringLeaderboardRank {
            get {
                return ResourceManager.GetString("StringLeaderboardRank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLeft'.
        /// </summary>
        internal static string StringLeft {
            get {
                return ResourceManager.GetString("StringLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLeftRemaining'.
        /// </summary>
        internal static string StringLeftRemaining {
            get {
                return ResourceManager.GetString("StringLeftRemaining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLevel'.
        /// </summary>
        internal static string StringLevel {
            get {
                return ResourceManager.GetString("StringLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLevelUp'.
        /// </summary>
        internal static string StringLevelUp {
            get {
                return ResourceManager.GetString("StringLevelUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLink'.
        /// </summary>
        internal static string StringLink {
            get {
                return ResourceManager.GetString("StringLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLiquidFireDescription'.
        /// </summary>
        internal static string StringLiquidFireDescription {
            get {
                return ResourceManager.GetString("StringLiquidFireDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLiquidFireName'.
        /// </summary>
        internal static string StringLiquidFireName {
            get {
                return ResourceManager.GetString("StringLiquidFireName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLow'.
        /// </summary>
        internal static string StringLow {
            get {
                return ResourceManager.GetString("StringLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringLucky'.
        /// </summary>
        internal static string StringLucky {
            get {
                return ResourceManager.GetString("StringLucky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMagma'.
        /// </summary>
        internal static string StringMagma {
            get {
                return ResourceManager.GetString("StringMagma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMap'.
        /// </summary>
        internal static string StringMap {
            get {
                return ResourceManager.GetString("StringMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMax'.
        /// </summary>
        internal static string StringMax {
            get {
                return ResourceManager.GetString("StringMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMaxHits'.
        /// </summary>
        internal static string StringMaxHits {
            get {
                return ResourceManager.GetString("StringMaxHits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMaxStones'.
        /// </summary>
        internal static string StringMaxStones {
            get {
                return ResourceManager.GetString("StringMaxStones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMedium'.
        /// </summary>
        internal static string StringMedium {
            get {
                return ResourceManager.GetString("StringMedium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMin'.
        /// </summary>
        internal static string StringMin {
            get {
                return ResourceManager.GetString("StringMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringModesActive'.
        /// </summary>
        internal static string StringModesActive {
            get {
                return ResourceManager.GetString("StringModesActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMoveFactor'.
        /// </summary>
        internal static string StringMoveFactor {
            get {
                return ResourceManager.GetString("StringMoveFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMoveRatio'.
        /// </summary>
        internal static string StringMoveRatio {
            get {
                return ResourceManager.GetString("StringMoveRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMoveSlow'.
        /// </summary>
        internal static string StringMoveSlow {
            get {
                return ResourceManager.GetString("StringMoveSlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMoveSpeed'.
        /// </summary>
        internal static string StringMoveSpeed {
            get {
                return ResourceManager.GetString("StringMoveSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMultiplier'.
        /// </summary>
        internal static string StringMultiplier {
            get {
                return ResourceManager.GetString("StringMultiplier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringMultiplyer'.
        /// </summary>
        internal static string StringMultiplyer {
            get {
                return ResourceManager.GetString("StringMultiplyer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringName'.
        /// </summary>
        internal static string StringName {
            get {
                return ResourceManager.GetString("StringName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringNeutral'.
        /// </summary>
        internal static string StringNeutral {
            get {
                return ResourceManager.GetString("StringNeutral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringNewGame'.
        /// </summary>
        internal static string StringNewGame {
            get {
                return ResourceManager.GetString("StringNewGame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringNewRecord'.
        /// </summary>
        internal static string StringNewRecord {
            get {
                return ResourceManager.GetString("StringNewRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringNo'.
        /// </summary>
        internal static string StringNo {
            get {
                return ResourceManager.GetString("StringNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringNotes'.
        /// </summary>
        internal static string StringNotes {
            get {
                return ResourceManager.GetString("StringNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringNuke'.
        /// </summary>
        internal static string StringNuke {
            get {
                return ResourceManager.GetString("StringNuke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringNumberBullets'.
        /// </summary>
        internal static string StringNumberBullets {
            get {
                return ResourceManager.GetString("StringNumberBullets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringNumClouds'.
        /// </summary>
        internal static string StringNumClouds {
            get {
                return ResourceManager.GetString("StringNumClouds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringNumDevils'.
        /// </summary>
        internal static string StringNumDevils {
            get {
                return ResourceManager.GetString("StringNumDevils", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringNumDrops'.
        /// </summary>
        internal static string StringNumDrops {
            get {
                return ResourceManager.GetString("StringNumDrops", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringNumHits'.
        /// </summary>
        internal static string StringNumHits {
            get {
                return ResourceManager.GetString("StringNumHits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringOff'.
        /// </summary>
        internal static string StringOff {
            get {
                return ResourceManager.GetString("StringOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringOk'.
        /// </summary>
        internal static string StringOk {
            get {
                return ResourceManager.GetString("StringOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringOn'.
        /// </summary>
        internal static string StringOn {
            get {
                return ResourceManager.GetString("StringOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPaused'.
        /// </summary>
        internal static string StringPaused {
            get {
                return ResourceManager.GetString("StringPaused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPhaseTime'.
        /// </summary>
        internal static string StringPhaseTime {
            get {
                return ResourceManager.GetString("StringPhaseTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPickup'.
        /// </summary>
        internal static string StringPickup {
            get {
                return ResourceManager.GetString("StringPickup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPickups'.
        /// </summary>
        internal static string StringPickups {
            get {
                return ResourceManager.GetString("StringPickups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPlayers'.
        /// </summary>
        internal static string StringPlayers {
            get {
                return ResourceManager.GetString("StringPlayers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPoints'.
        /// </summary>
        internal static string StringPoints {
            get {
                return ResourceManager.GetString("StringPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPoison'.
        /// </summary>
        internal static string StringPoison {
            get {
                return ResourceManager.GetString("StringPoison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPoltergeistDescription'.
        /// </summary>
        internal static string StringPoltergeistDescription {
            get {
                return ResourceManager.GetString("StringPoltergeistDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPoltergeistName'.
        /// </summary>
        internal static string StringPoltergeistName {
            get {
                return ResourceManager.GetString("StringPoltergeistName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPower'.
        /// </summary>
        internal static string StringPower {
            get {
                return ResourceManager.GetString("StringPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPowerful'.
        /// </summary>
        internal static string StringPowerful {
            get {
                return ResourceManager.GetString("StringPowerful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringProjectile'.
        /// </summary>
        internal static string StringProjectile {
            get {
                return ResourceManager.GetString("StringProjectile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringPuddle'.
        /// </summary>
        internal static string StringPuddle {
            get {
                return ResourceManager.GetString("StringPuddle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRadius'.
        /// </summary>
        internal static string StringRadius {
            get {
                return ResourceManager.GetString("StringRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRandom'.
        /// </summary>
        internal static string StringRandom {
            get {
                return ResourceManager.GetString("StringRandom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRandomness'.
        /// </summary>
        internal static string StringRandomness {
            get {
                return ResourceManager.GetString("StringRandomness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRange'.
        /// </summary>
        internal static string StringRange {
            get {
                return ResourceManager.GetString("StringRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRate'.
        /// </summary>
        internal static string StringRate {
            get {
                return ResourceManager.GetString("StringRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringReady'.
        /// </summary>
        internal static string StringReady {
            get {
                return ResourceManager.GetString("StringReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRecord'.
        /// </summary>
        internal static string StringRecord {
            get {
                return ResourceManager.GetString("StringRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringReduction'.
        /// </summary>
        internal static string StringReduction {
            get {
                return ResourceManager.GetString("StringReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringResolutionConfirm'.
        /// </summary>
        internal static string StringResolutionConfirm {
            get {
                return ResourceManager.GetString("StringResolutionConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRight'.
        /// </summary>
        internal static string StringRight {
            get {
                return ResourceManager.GetString("StringRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRoom'.
        /// </summary>
        internal static string StringRoom {
            get {
                return ResourceManager.GetString("StringRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRoomAura'.
        /// </summary>
        internal static string StringRoomAura {
            get {
                return ResourceManager.GetString("StringRoomAura", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRune'.
        /// </summary>
        internal static string StringRune {
            get {
                return ResourceManager.GetString("StringRune", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRuneLevels'.
        /// </summary>
        internal static string StringRuneLevels {
            get {
                return ResourceManager.GetString("StringRuneLevels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRunes'.
        /// </summary>
        internal static string StringRunes {
            get {
                return ResourceManager.GetString("StringRunes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringRussian'.
        /// </summary>
        internal static string StringRussian {
            get {
                return ResourceManager.GetString("StringRussian", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSap'.
        /// </summary>
        internal static string StringSap {
            get {
                return ResourceManager.GetString("StringSap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringScale'.
        /// </summary>
        internal static string StringScale {
            get {
                return ResourceManager.GetString("StringScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSecondAbbreviation'.
        /// </summary>
        internal static string StringSecondAbbreviation {
            get {
                return ResourceManager.GetString("StringSecondAbbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSeekPeriod'.
        /// </summary>
        internal static string StringSeekPeriod {
            get {
                return ResourceManager.GetString("StringSeekPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSeekRange'.
        /// </summary>
        internal static string StringSeekRange {
            get {
                return ResourceManager.GetString("StringSeekRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSeekStrength'.
        /// </summary>
        internal static string StringSeekStrength {
            get {
                return ResourceManager.GetString("StringSeekStrength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSelected'.
        /// </summary>
        internal static string StringSelected {
            get {
                return ResourceManager.GetString("StringSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringShard'.
        /// </summary>
        internal static string StringShard {
            get {
                return ResourceManager.GetString("StringShard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSilence'.
        /// </summary>
        internal static string StringSilence {
            get {
                return ResourceManager.GetString("StringSilence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSize'.
        /// </summary>
        internal static string StringSize {
            get {
                return ResourceManager.GetString("StringSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSleepDmgTaken'.
        /// </summary>
        internal static string StringSleepDmgTaken {
            get {
                return ResourceManager.GetString("StringSleepDmgTaken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSleepDuration'.
        /// </summary>
        internal static string StringSleepDuration {
            get {
                return ResourceManager.GetString("StringSleepDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSlow'.
        /// </summary>
        internal static string StringSlow {
            get {
                return ResourceManager.GetString("StringSlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSlowAmount'.
        /// </summary>
        internal static string StringSlowAmount {
            get {
                return ResourceManager.GetString("StringSlowAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSlowDuration'.
        /// </summary>
        internal static string StringSlowDuration {
            get {
                return ResourceManager.GetString("StringSlowDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSmall'.
        /// </summary>
        internal static string StringSmall {
            get {
                return ResourceManager.GetString("StringSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSnare'.
        /// </summary>
        internal static string StringSnare {
            get {
                return ResourceManager.GetString("StringSnare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSomethingSecond'.
        /// </summary>
        internal static string StringSomethingSecond {
            get {
                return ResourceManager.GetString("StringSomethingSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSomethingSeconds'.
        /// </summary>
        internal static string StringSomethingSeconds {
            get {
                return ResourceManager.GetString("StringSomethingSeconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSource'.
        /// </summary>
        internal static string StringSource {
            get {
                return ResourceManager.GetString("StringSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSpawn'.
        /// </summary>
        internal static string StringSpawn {
            get {
                return ResourceManager.GetString("StringSpawn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSpawnRadius'.
        /// </summary>
        internal static string StringSpawnRadius {
            get {
                return ResourceManager.GetString("StringSpawnRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSpeed'.
        /// </summary>
        internal static string StringSpeed {
            get {
                return ResourceManager.GetString("StringSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSpeedReduction'.
        /// </summary>
        internal static string StringSpeedReduction {
            get {
                return ResourceManager.GetString("StringSpeedReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSpells'.
        /// </summary>
        internal static string StringSpells {
            get {
                return ResourceManager.GetString("StringSpells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSpellsLeft'.
        /// </summary>
        internal static string StringSpellsLeft {
            get {
                return ResourceManager.GetString("StringSpellsLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSpellSlotUnlocked'.
        /// </summary>
        internal static string StringSpellSlotUnlocked {
            get {
                return ResourceManager.GetString("StringSpellSlotUnlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSplitDamage'.
        /// </summary>
        internal static string StringSplitDamage {
            get {
                return ResourceManager.GetString("StringSplitDamage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSplitFactor'.
        /// </summary>
        internal static string StringSplitFactor {
            get {
                return ResourceManager.GetString("StringSplitFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSplits'.
        /// </summary>
        internal static string StringSplits {
            get {
                return ResourceManager.GetString("StringSplits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringStairs'.
        /// </summary>
        internal static string StringStairs {
            get {
                return ResourceManager.GetString("StringStairs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringStar'.
        /// </summary>
        internal static string StringStar {
            get {
                return ResourceManager.GetString("StringStar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringStart'.
        /// </summary>
        internal static string StringStart {
            get {
                return ResourceManager.GetString("StringStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringStats'.
        /// </summary>
        internal static string StringStats {
            get {
                return ResourceManager.GetString("StringStats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringStatus'.
        /// </summary>
        internal static string StringStatus {
            get {
                return ResourceManager.GetString("StringStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringStatusCurse'.
        /// </summary>
        internal static string StringStatusCurse {
            get {
                return ResourceManager.GetString("StringStatusCurse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringStatusCursed'.
        /// </summary>
        internal static string StringStatusCursed {
            get {
                return ResourceManager.GetString("StringStatusCursed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSteal'.
        /// </summary>
        internal static string StringSteal {
            get {
                return ResourceManager.GetString("StringSteal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringStorageSlots'.
        /// </summary>
        internal static string StringStorageSlots {
            get {
                return ResourceManager.GetString("StringStorageSlots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringStun'.
        /// </summary>
        internal static string StringStun {
            get {
                return ResourceManager.GetString("StringStun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringStunned'.
        /// </summary>
        internal static string StringStunned {
            get {
                return ResourceManager.GetString("StringStunned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringSword'.
        /// </summary>
        internal static string StringSword {
            get {
                return ResourceManager.GetString("StringSword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTaken'.
        /// </summary>
        internal static string StringTaken {
            get {
                return ResourceManager.GetString("StringTaken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringThreshold'.
        /// </summary>
        internal static string StringThreshold {
            get {
                return ResourceManager.GetString("StringThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTickDamage'.
        /// </summary>
        internal static string StringTickDamage {
            get {
                return ResourceManager.GetString("StringTickDamage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTimeLimit'.
        /// </summary>
        internal static string StringTimeLimit {
            get {
                return ResourceManager.GetString("StringTimeLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTimingRatio'.
        /// </summary>
        internal static string StringTimingRatio {
            get {
                return ResourceManager.GetString("StringTimingRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringToggle'.
        /// </summary>
        internal static string StringToggle {
            get {
                return ResourceManager.GetString("StringToggle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTop'.
        /// </summary>
        internal static string StringTop {
            get {
                return ResourceManager.GetString("StringTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTotalPoints'.
        /// </summary>
        internal static string StringTotalPoints {
            get {
                return ResourceManager.GetString("StringTotalPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTrailDmg'.
        /// </summary>
        internal static string StringTrailDmg {
            get {
                return ResourceManager.GetString("StringTrailDmg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTrailDuration'.
        /// </summary>
        internal static string StringTrailDuration {
            get {
                return ResourceManager.GetString("StringTrailDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTrailHaste'.
        /// </summary>
        internal static string StringTrailHaste {
            get {
                return ResourceManager.GetString("StringTrailHaste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTrailSize'.
        /// </summary>
        internal static string StringTrailSize {
            get {
                return ResourceManager.GetString("StringTrailSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTrailSlow'.
        /// </summary>
        internal static string StringTrailSlow {
            get {
                return ResourceManager.GetString("StringTrailSlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringTriggerSpeed'.
        /// </summary>
        internal static string StringTriggerSpeed {
            get {
                return ResourceManager.GetString("StringTriggerSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringUltimate'.
        /// </summary>
        internal static string StringUltimate {
            get {
                return ResourceManager.GetString("StringUltimate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringUnlucky'.
        /// </summary>
        internal static string StringUnlucky {
            get {
                return ResourceManager.GetString("StringUnlucky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringUtility'.
        /// </summary>
        internal static string StringUtility {
            get {
                return ResourceManager.GetString("StringUtility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringVery'.
        /// </summary>
        internal static string StringVery {
            get {
                return ResourceManager.GetString("StringVery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringWater'.
        /// </summary>
        internal static string StringWater {
            get {
                return ResourceManager.GetString("StringWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringWeakened'.
        /// </summary>
        internal static string StringWeakened {
            get {
                return ResourceManager.GetString("StringWeakened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringWeakening'.
        /// </summary>
        internal static string StringWeakening {
            get {
                return ResourceManager.GetString("StringWeakening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringXP'.
        /// </summary>
        internal static string StringXP {
            get {
                return ResourceManager.GetString("StringXP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringYes'.
        /// </summary>
        internal static string StringYes {
            get {
                return ResourceManager.GetString("StringYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringYou'.
        /// </summary>
        internal static string StringYou {
            get {
                return ResourceManager.GetString("StringYou", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'StringZone'.
        /// </summary>
        internal static string StringZone {
            get {
                return ResourceManager.GetString("StringZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'SummonLightspiritName'.
        /// </summary>
        internal static string SummonLightspiritName {
            get {
                return ResourceManager.GetString("SummonLightspiritName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetAltarName'.
        /// </summary>
        internal static string TilesetAltarName {
            get {
                return ResourceManager.GetString("TilesetAltarName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetCaveMod'.
        /// </summary>
        internal static string TilesetCaveMod {
            get {
                return ResourceManager.GetString("TilesetCaveMod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetCaveName'.
        /// </summary>
        internal static string TilesetCaveName {
            get {
                return ResourceManager.GetString("TilesetCaveName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetEvilMod'.
        /// </summary>
        internal static string TilesetEvilMod {
            get {
                return ResourceManager.GetString("TilesetEvilMod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetFireMod'.
        /// </summary>
        internal static string TilesetFireMod {
            get {
                return ResourceManager.GetString("TilesetFireMod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetIceMod'.
        /// </summary>
        internal static string TilesetIceMod {
            get {
                return ResourceManager.GetString("TilesetIceMod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetInfernalMod'.
        /// </summary>
        internal static string TilesetInfernalMod {
            get {
                return ResourceManager.GetString("TilesetInfernalMod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetInfernalName'.
        /// </summary>
        internal static string TilesetInfernalName {
            get {
                return ResourceManager.GetString("TilesetInfernalName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetMineMod'.
        /// </summary>
        internal static string TilesetMineMod {
            get {
                return ResourceManager.GetString("TilesetMineMod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetMineName'.
        /// </summary>
        internal static string TilesetMineName {
            get {
                return ResourceManager.GetString("TilesetMineName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetNetherMod'.
        /// </summary>
        internal static string TilesetNetherMod {
            get {
                return ResourceManager.GetString("TilesetNetherMod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetNetherName'.
        /// </summary>
        internal static string TilesetNetherName {
            get {
                return ResourceManager.GetString("TilesetNetherName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetRootCaveMod'.
        /// </summary>
        internal static string TilesetRootCaveMod {
            get {
                return ResourceManager.GetString("TilesetRootCaveMod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetRootName'.
        /// </summary>
        internal static string TilesetRootName {
            get {
                return ResourceManager.GetString("TilesetRootName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetRuin1Name'.
        /// </summary>
        internal static string TilesetRuin1Name {
            get {
                return ResourceManager.GetString("TilesetRuin1Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TilesetRuinMod'.
        /// </summary>
        internal static string TilesetRuinMod {
            get {
                return ResourceManager.GetString("TilesetRuinMod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitArcaneGuardianBuff'.
        /// </summary>
        internal static string TraitArcaneGuardianBuff {
            get {
                return ResourceManager.GetString("TraitArcaneGuardianBuff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitBeastTamerBuff'.
        /// </summary>
        internal static string TraitBeastTamerBuff {
            get {
                return ResourceManager.GetString("TraitBeastTamerBuff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitEarthbornBuff'.
        /// </summary>
        internal static string TraitEarthbornBuff {
            get {
                return ResourceManager.GetString("TraitEarthbornBuff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitImpromptuArmorBuff'.
        /// </summary>
        internal static string TraitImpromptuArmorBuff {
            get {
                return ResourceManager.GetString("TraitImpromptuArmorBuff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryAlacrityMasteryDescription'.
        /// </summary>
        internal static string TraitLibraryAlacrityMasteryDescription {
            get {
                return ResourceManager.GetString("TraitLibraryAlacrityMasteryDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryAlacrityMasteryLore'.
        /// </summary>
        internal static string TraitLibraryAlacrityMasteryLore {
            get {
                return ResourceManager.GetString("TraitLibraryAlacrityMasteryLore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryAlacrityMasteryName'.
        /// </summary>
        internal static string TraitLibraryAlacrityMasteryName {
            get {
                return ResourceManager.GetString("TraitLibraryAlacrityMasteryName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryArcaneGuardianDescription'.
        /// </summary>
        internal static string TraitLibraryArcaneGuardianDescription {
            get {
                return ResourceManager.GetString("TraitLibraryArcaneGuardianDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryArcaneGuardianLore'.
        /// </summary>
        internal static string TraitLibraryArcaneGuardianLore {
            get {
                return ResourceManager.GetString("TraitLibraryArcaneGuardianLore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryArcaneGuardianName'.
        /// </summary>
        internal static string TraitLibraryArcaneGuardianName {
            get {
                return ResourceManager.GetString("TraitLibraryArcaneGuardianName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryArmorPiercingDescription'.
        /// </summary>
        internal static string TraitLibraryArmorPiercingDescription {
            get {
                return ResourceManager.GetString("TraitLibraryArmorPiercingDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryArmorPiercingLore'.
        /// </summary>
        internal static string TraitLibraryArmorPiercingLore {
            get {
                return ResourceManager.GetString("TraitLibraryArmorPiercingLore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryArmorPiercingName'.
        /// </summary>
        internal static string TraitLibraryArmorPiercingName {
            get {
                return ResourceManager.GetString("TraitLibraryArmorPiercingName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryAstralMasteryDescription'.
        /// </summary>
        internal static string TraitLibraryAstralMasteryDescription {
            get {
                return ResourceManager.GetString("TraitLibraryAstralMasteryDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryAstralMasteryLore'.
        /// </summary>
        internal static string TraitLibraryAstralMasteryLore {
            get {
                return ResourceManager.GetString("TraitLibraryAstralMasteryLore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryAstralMasteryName'.
        /// </summary>
        internal static string TraitLibraryAstralMasteryName {
            get {
                return ResourceManager.GetString("TraitLibraryAstralMasteryName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryBansheeWailDescription'.
        /// </summary>
        internal static string TraitLibraryBansheeWailDescription {
            get {
                return ResourceManager.GetString("TraitLibraryBansheeWailDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryBansheeWailLore'.
        /// </summary>
        internal static string TraitLibraryBansheeWailLore {
            get {
                return ResourceManager.GetString("TraitLibraryBansheeWailLore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryBansheeWailName'.
        /// </summary>
        internal static string TraitLibraryBansheeWailName {
            get {
                return ResourceManager.GetString("TraitLibraryBansheeWailName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryBattleHardenedDescription'.
        /// </summary>
        internal static string TraitLibraryBattleHardenedDescription {
            get {
                return ResourceManager.GetString("TraitLibraryBattleHardenedDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string with the name 'TraitLibraryBattleHardenedLore'.
        /// </summary>
        internal static string TraitLibraryBattleHardenedLore {
            get {
                return ResourceManager.GetString("TraitLibraryBattleHardenedLore", resourceCulture);
            }
        }
    }
}
