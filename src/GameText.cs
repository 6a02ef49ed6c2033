/*
 * Exposes localized game text as read-only static string properties, one per resource key. The
 * keys cover challenge names and descriptions, record units, challenge-screen labels, character
 * and class text, tutorial messages, credits headings, difficulty names and enemy champion
 * modifiers. Every getter below does the same thing: it passes its own key literal and the shared
 * resourceCulture value to ResourceManager.GetString and returns the result unchanged. Nothing is
 * stored here, so each read is a fresh lookup that uses whatever culture value is set at that
 * moment.
 */
namespace Runers {
    internal partial class GameText {
        
        /// <summary>
        /// The string literal is the whole link to the resource entry, and ResourceManager matches
        /// it case-sensitively unless its IgnoreCase flag is set. If no culture in the fallback
        /// chain defines the key, GetString returns null rather than throwing. Callers of these
        /// properties must therefore allow for a null result.
        /// </summary>
        internal static string ChallengeLibraryPusherName {
            get {
                // The culture argument decides which satellite resources are searched first. When
                // that argument is null, GetString uses the current thread's CurrentUICulture. A
                // key missing from a specific culture falls back through its parents: a lookup for
                // de-DE tries de-DE, then de, then the neutral resources.
                return ResourceManager.GetString("ChallengeLibraryPusherName", resourceCulture);
            }
        }

        
        /// <summary>
        /// A challenge's Name and Description are separate keys looked up independently. A
        /// translation can define one without the other, and fallback applies to each on its own. A
        /// screen can therefore show a localized name next to a neutral-language description.
        /// </summary>
        internal static string ChallengeLibraryRatBlasterOneDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryRatBlasterOneDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name and the key literal are identical but are not tied together by the
        /// compiler. Renaming the property leaves the lookup unchanged. Editing only the literal,
        /// without a matching resource entry, makes the property return null.
        /// </summary>
        internal static string ChallengeLibraryRatBlasterOneName {
            get {
                return ResourceManager.GetString("ChallengeLibraryRatBlasterOneName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbered variants of a challenge are distinct entries with their own literals.
        /// Adding a third variant needs both a new property and a new resource entry.
        /// </summary>
        internal static string ChallengeLibraryRatBlasterTwoDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryRatBlasterTwoDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryRatBlasterTwoName {
            get {
                return ResourceManager.GetString("ChallengeLibraryRatBlasterTwoName", resourceCulture);
            }
        }
        
        /// <summary>
        /// ResourceManager caches each resource set it loads per culture. Repeated reads of this
        /// property do not reload resources from the assembly; they only repeat the dictionary
        /// lookup.
        /// </summary>
        internal static string ChallengeLibraryRatProblemDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryRatProblemDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryRatProblemName {
            get {
                return ResourceManager.GetString("ChallengeLibraryRatProblemName", resourceCulture);
            }
        }

        /// <summary>
        /// Returns only the unit label text. The number it labels is not inserted or formatted by
        /// this getter, so combining value and unit happens wherever the string is used.
        /// </summary>
        internal static string ChallengeLibraryRecordUnitHP {
            get {
                return ResourceManager.GetString("ChallengeLibraryRecordUnitHP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other unit labels, the text comes straight from the resource entry. Any spacing
        /// or symbol placement around the value depends entirely on what each culture's entry
        /// contains.
        /// </summary>
        internal static string ChallengeLibraryRecordUnitPercent {
            get {
                return ResourceManager.GetString("ChallengeLibraryRecordUnitPercent", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because nothing is cached in this class, a unit label read after the culture changes
        /// reflects the new culture. A copy held elsewhere keeps the text of the culture that was
        /// active when it was read.
        /// </summary>
        internal static string ChallengeLibraryRecordUnitSecs {
            get {
                return ResourceManager.GetString("ChallengeLibraryRecordUnitSecs", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryRecordUnitShots {
            get {
                return ResourceManager.GetString("ChallengeLibraryRecordUnitShots", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit sits inside the key rather than at its end. The literal must be reproduced
        /// exactly, including that position, for the lookup to find the entry.
        /// </summary>
        internal static string ChallengeLibrarySpeedBoss1BattleRoyaleDescription {
            get {
                return ResourceManager.GetString("ChallengeLibrarySpeedBoss1BattleRoyaleDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibrarySpeedBoss1BattleRoyaleName {
            get {
                return ResourceManager.GetString("ChallengeLibrarySpeedBoss1BattleRoyaleName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibrarySpeedsterShindigDescription {
            get {
                return ResourceManager.GetString("ChallengeLibrarySpeedsterShindigDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibrarySpeedsterShindigName {
            get {
                return ResourceManager.GetString("ChallengeLibrarySpeedsterShindigName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first challenge of this series has no digit in its key, while the later ones end in
        /// 2 and 3. The keys are therefore fixed literals, not produced by appending an index.
        /// </summary>
        internal static string ChallengeLibrarySpikeTrajectory2Description {
            get {
                return ResourceManager.GetString("ChallengeLibrarySpikeTrajectory2Description", resourceCulture);
            }
        }
        
        internal static string ChallengeLibrarySpikeTrajectory2Name {
            get {
                return ResourceManager.GetString("ChallengeLibrarySpikeTrajectory2Name", resourceCulture);
            }
        }
        
        internal static string ChallengeLibrarySpikeTrajectory3Description {
            get {
                return ResourceManager.GetString("ChallengeLibrarySpikeTrajectory3Description", resourceCulture);
            }
        }
        
        internal static string ChallengeLibrarySpikeTrajectory3Name {
            get {
                return ResourceManager.GetString("ChallengeLibrarySpikeTrajectory3Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the digit-less base key of the series. It is a separate entry from the numbered
        /// ones, so editing the base text leaves the numbered variants untouched.
        /// </summary>
        internal static string ChallengeLibrarySpikeTrajectoryDescription {
            get {
                return ResourceManager.GetString("ChallengeLibrarySpikeTrajectoryDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibrarySpikeTrajectoryName {
            get {
                return ResourceManager.GetString("ChallengeLibrarySpikeTrajectoryName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same pattern as the trajectory series: numbered variants 2 and 3 are separate keys, and
        /// the first one carries no digit.
        /// </summary>
        internal static string ChallengeLibraryStaticChain2Description {
            get {
                return ResourceManager.GetString("ChallengeLibraryStaticChain2Description", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryStaticChain2Name {
            get {
                return ResourceManager.GetString("ChallengeLibraryStaticChain2Name", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryStaticChain3Description {
            get {
                return ResourceManager.GetString("ChallengeLibraryStaticChain3Description", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryStaticChain3Name {
            get {
                return ResourceManager.GetString("ChallengeLibraryStaticChain3Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Base entry of its series, looked up by its exact literal like every other property here.
        /// </summary>
        internal static string ChallengeLibraryStaticChainDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryStaticChainDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryStaticChainName {
            get {
                return ResourceManager.GetString("ChallengeLibraryStaticChainName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Surprisier and Surprisiest challenges use separate keys whose spellings differ by
        /// only a few letters. Each literal must match its own resource entry exactly.
        /// </summary>
        internal static string ChallengeLibrarySurprisierAssaultDescription {
            get {
                return ResourceManager.GetString("ChallengeLibrarySurprisierAssaultDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibrarySurprisierAssaultName {
            get {
                return ResourceManager.GetString("ChallengeLibrarySurprisierAssaultName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibrarySurprisiestAssaultDescription {
            get {
                return ResourceManager.GetString("ChallengeLibrarySurprisiestAssaultDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibrarySurprisiestAssaultName {
            get {
                return ResourceManager.GetString("ChallengeLibrarySurprisiestAssaultName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Getter with no parameters: the text for a given culture is fixed by the resource file
        /// and cannot be varied per call.
        /// </summary>
        internal static string ChallengeLibraryTargetPracticeDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryTargetPracticeDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryTargetPracticeName {
            get {
                return ResourceManager.GetString("ChallengeLibraryTargetPracticeName", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with every accessor here, a missing entry in a satellite assembly falls back to the
        /// neutral text rather than producing an empty string.
        /// </summary>
        internal static string ChallengeLibraryTeleboltDomeDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryTeleboltDomeDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryTeleboltDomeName {
            get {
                return ResourceManager.GetString("ChallengeLibraryTeleboltDomeName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryWaterOverloadDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryWaterOverloadDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryWaterOverloadName {
            get {
                return ResourceManager.GetString("ChallengeLibraryWaterOverloadName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name and description keys for this challenge follow the same Name/Description suffix
        /// pair as the rest of the challenge library entries.
        /// </summary>
        internal static string ChallengeLibraryWindOverloadDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryWindOverloadDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryWindOverloadName {
            get {
                return ResourceManager.GetString("ChallengeLibraryWindOverloadName", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryWingedAndDireDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryWingedAndDireDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryWingedAndDireName {
            get {
                return ResourceManager.GetString("ChallengeLibraryWingedAndDireName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup result is returned as is, with no trimming or substitution. Whitespace or
        /// line breaks stored in the resource entry reach the caller unchanged.
        /// </summary>
        internal static string ChallengeLibraryWingedRatsDescription {
            get {
                return ResourceManager.GetString("ChallengeLibraryWingedRatsDescription", resourceCulture);
            }
        }
        
        internal static string ChallengeLibraryWingedRatsName {
            get {
                return ResourceManager.GetString("ChallengeLibraryWingedRatsName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Challenge-screen labels are resolved on every read. A label captured once and kept
        /// elsewhere does not follow a later change of resourceCulture until it is read again.
        /// </summary>
        internal static string ChallengeScreenChangeLoadout {
            get {
                return ResourceManager.GetString("ChallengeScreenChangeLoadout", resourceCulture);
            }
        }
        
        internal static string ChallengeScreenComplete {
            get {
                return ResourceManager.GetString("ChallengeScreenComplete", resourceCulture);
            }
        }
        
        internal static string ChallengeScreenDiscover {
            get {
                return ResourceManager.GetString("ChallengeScreenDiscover", resourceCulture);
            }
        }
        
        internal static string ChallengeScreenRestart {
            get {
                return ResourceManager.GetString("ChallengeScreenRestart", resourceCulture);
            }
        }
        
        internal static string ChallengeScreenResume {
            get {
                return ResourceManager.GetString("ChallengeScreenResume", resourceCulture);
            }
        }
        
        /// <summary>
        /// The screen title is an ordinary resource entry like the rest. If no resources can be
        /// located for the neutral culture at all, GetString throws
        /// MissingManifestResourceException instead of returning null.
        /// </summary>
        internal static string ChallengeScreenTitle {
            get {
                return ResourceManager.GetString("ChallengeScreenTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses a different prefix from the EnemyChampionMod entries further down. The two
        /// groups are separate lookups even where their texts relate to the same modifier.
        /// </summary>
        internal static string ChampionModToughName {
            get {
                return ResourceManager.GetString("ChampionModToughName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal is matched exactly as spelled here against the resource entry name. The
        /// literal and the entry must be kept identical whenever either is edited.
        /// </summary>
        internal static string CharacterImprovementTutoriaDefinitionCooldown {
            get {
                return ResourceManager.GetString("CharacterImprovementTutoriaDefinitionCooldown", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tutorial texts are separate keys rather than one combined string. Each step's text can
        /// be translated, or fall back to neutral text, on its own.
        /// </summary>
        internal static string CharacterImprovementTutorialBulletTest {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialBulletTest", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialClearRooms {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialClearRooms", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Definition keys each hold the text for one stat term. Adding a stat term means
        /// adding both a resource entry and a property here.
        /// </summary>
        internal static string CharacterImprovementTutorialDefinitionBulletDuration {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionBulletDuration", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialDefinitionBulletSize {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionBulletSize", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialDefinitionBulletSpeed {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionBulletSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Crit chance, crit damage and crit defense are three independent entries. Sharing wording
        /// between them happens only in the resource files, not in code.
        /// </summary>
        internal static string CharacterImprovementTutorialDefinitionCritChance {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionCritChance", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialDefinitionCritDamage {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionCritDamage", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialDefinitionCritDefense {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionCritDefense", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialDefinitionDamageDealt {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionDamageDealt", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialDefinitionDamageTaken {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionDamageTaken", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialDefinitionDefense {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionDefense", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialDefinitionDensity {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionDensity", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialDefinitionKnockback {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionKnockback", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialDefinitionMoveSpeed {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialDefinitionMoveSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned text is the raw resource value. Any values shown alongside it in the tutorial,
        /// such as experience amounts, are not filled in by this getter.
        /// </summary>
        internal static string CharacterImprovementTutorialExperienceBar {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialExperienceBar", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialInventoryStats {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialInventoryStats", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialKillingEnemies {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialKillingEnemies", resourceCulture);
            }
        }
        
        /// <summary>
        /// As a static property, this can be read before any game object exists. It depends only on
        /// the resource manager and culture value.
        /// </summary>
        internal static string CharacterImprovementTutorialSelectingTrait {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialSelectingTrait", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialStatIncrease {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialStatIncrease", resourceCulture);
            }
        }
        
        internal static string CharacterImprovementTutorialTerms {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialTerms", resourceCulture);
            }
        }
        
        /// <summary>
        /// Welcome text for this tutorial, fetched through the same culture fallback as the other
        /// tutorial keys.
        /// </summary>
        internal static string CharacterImprovementTutorialWelcome {
            get {
                return ResourceManager.GetString("CharacterImprovementTutorialWelcome", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each character-selection label is looked up on access. Multiple threads may read these
        /// properties at once, since ResourceManager.GetString can be called concurrently.
        /// </summary>
        internal static string CharacterSelectionScreenActiveDescription {
            get {
                return ResourceManager.GetString("CharacterSelectionScreenActiveDescription", resourceCulture);
            }
        }
        
        internal static string CharacterSelectionScreenActiveTitle {
            get {
                return ResourceManager.GetString("CharacterSelectionScreenActiveTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// A confirmation prompt is still just a stored string here. Any choice handling lives with
        /// the caller, not in this getter.
        /// </summary>
        internal static string CharacterSelectionScreenClassConfirmation {
            get {
                return ResourceManager.GetString("CharacterSelectionScreenClassConfirmation", resourceCulture);
            }
        }
        
        internal static string CharacterSelectionScreenPassiveDescription {
            get {
                return ResourceManager.GetString("CharacterSelectionScreenPassiveDescription", resourceCulture);
            }
        }
        
        internal static string CharacterSelectionScreenPassiveTitle {
            get {
                return ResourceManager.GetString("CharacterSelectionScreenPassiveTitle", resourceCulture);
            }
        }
        
        internal static string CharacterSelectionScreenSelectSpellTitle {
            get {
                return ResourceManager.GetString("CharacterSelectionScreenSelectSpellTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This tutorial's name key sits apart from its step texts. Renaming the tutorial in a
        /// translation touches only this entry.
        /// </summary>
        internal static string CharacterTutorialName {
            get {
                return ResourceManager.GetString("CharacterTutorialName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Class entries come in Name/Description pairs keyed by the class identifier. Each half
        /// falls back independently when a culture lacks it.
        /// </summary>
        internal static string ClassBarbarianDescription {
            get {
                return ResourceManager.GetString("ClassBarbarianDescription", resourceCulture);
            }
        }
        
        internal static string ClassBarbarianName {
            get {
                return ResourceManager.GetString("ClassBarbarianName", resourceCulture);
            }
        }
        
        internal static string ClassBardDescription {
            get {
                return ResourceManager.GetString("ClassBardDescription", resourceCulture);
            }
        }
        
        internal static string ClassBardName {
            get {
                return ResourceManager.GetString("ClassBardName", resourceCulture);
            }
        }
        
        internal static string ClassCorpseCreeperDescription {
            get {
                return ResourceManager.GetString("ClassCorpseCreeperDescription", resourceCulture);
            }
        }
        
        internal static string ClassCorpseCreeperName {
            get {
                return ResourceManager.GetString("ClassCorpseCreeperName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Proper nouns inside class names live in the resource text. Whether a translation changes
        /// them is decided per culture in the resource files, not here.
        /// </summary>
        internal static string ClassCultistOfPrevnickDescription {
            get {
                return ResourceManager.GetString("ClassCultistOfPrevnickDescription", resourceCulture);
            }
        }
        
        internal static string ClassCultistOfPrevnickName {
            get {
                return ResourceManager.GetString("ClassCultistOfPrevnickName", resourceCulture);
            }
        }
        
        internal static string ClassCutpurseDescription {
            get {
                return ResourceManager.GetString("ClassCutpurseDescription", resourceCulture);
            }
        }
        
        internal static string ClassCutpurseName {
            get {
                return ResourceManager.GetString("ClassCutpurseName", resourceCulture);
            }
        }
        
        internal static string ClassDeificAssassinDescription {
            get {
                return ResourceManager.GetString("ClassDeificAssassinDescription", resourceCulture);
            }
        }
        
        internal static string ClassDeificAssassinName {
            get {
                return ResourceManager.GetString("ClassDeificAssassinName", resourceCulture);
            }
        }
        
        internal static string ClassDemonicWarlockDescription {
            get {
                return ResourceManager.GetString("ClassDemonicWarlockDescription", resourceCulture);
            }
        }
        
        internal static string ClassDemonicWarlockName {
            get {
                return ResourceManager.GetString("ClassDemonicWarlockName", resourceCulture);
            }
        }
        
        internal static string ClassDruidDescription {
            get {
                return ResourceManager.GetString("ClassDruidDescription", resourceCulture);
            }
        }
        
        internal static string ClassDruidName {
            get {
                return ResourceManager.GetString("ClassDruidName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike its neighbours, this key ends in Lore rather than Description. It is reached only
        /// through this property or that exact literal.
        /// </summary>
        internal static string ClassDuelistLore {
            get {
                return ResourceManager.GetString("ClassDuelistLore", resourceCulture);
            }
        }
        
        internal static string ClassDuelistName {
            get {
                return ResourceManager.GetString("ClassDuelistName", resourceCulture);
            }
        }
        
        internal static string ClassHighwaymanDescription {
            get {
                return ResourceManager.GetString("ClassHighwaymanDescription", resourceCulture);
            }
        }
        
        internal static string ClassHighwaymanName {
            get {
                return ResourceManager.GetString("ClassHighwaymanName", resourceCulture);
            }
        }
        
        internal static string ClassMysticDescription {
            get {
                return ResourceManager.GetString("ClassMysticDescription", resourceCulture);
            }
        }
        
        internal static string ClassMysticName {
            get {
                return ResourceManager.GetString("ClassMysticName", resourceCulture);
            }
        }
        
        internal static string ClassPaladinDescription {
            get {
                return ResourceManager.GetString("ClassPaladinDescription", resourceCulture);
            }
        }
        
        internal static string ClassPaladinName {
            get {
                return ResourceManager.GetString("ClassPaladinName", resourceCulture);
            }
        }
        
        internal static string ClassPriestOfThorosDescription {
            get {
                return ResourceManager.GetString("ClassPriestOfThorosDescription", resourceCulture);
            }
        }
        
        internal static string ClassPriestOfThorosName {
            get {
                return ResourceManager.GetString("ClassPriestOfThorosName", resourceCulture);
            }
        }
        
        internal static string ClassRangerDescription {
            get {
                return ResourceManager.GetString("ClassRangerDescription", resourceCulture);
            }
        }
        
        internal static string ClassRangerName {
            get {
                return ResourceManager.GetString("ClassRangerName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identical in mechanism to the other class accessors: one GetString call with this
        /// literal and the shared culture value.
        /// </summary>
        internal static string ClassRobotDescription {
            get {
                return ResourceManager.GetString("ClassRobotDescription", resourceCulture);
            }
        }
        
        internal static string ClassRobotName {
            get {
                return ResourceManager.GetString("ClassRobotName", resourceCulture);
            }
        }
        
        internal static string ClassRogueMagusDescription {
            get {
                return ResourceManager.GetString("ClassRogueMagusDescription", resourceCulture);
            }
        }
        
        internal static string ClassRogueMagusName {
            get {
                return ResourceManager.GetString("ClassRogueMagusName", resourceCulture);
            }
        }
        
        internal static string ClassSoldierDescription {
            get {
                return ResourceManager.GetString("ClassSoldierDescription", resourceCulture);
            }
        }
        
        internal static string ClassSoldierName {
            get {
                return ResourceManager.GetString("ClassSoldierName", resourceCulture);
            }
        }
        
        internal static string ClassSpiritKeeperDescription {
            get {
                return ResourceManager.GetString("ClassSpiritKeeperDescription", resourceCulture);
            }
        }
        
        internal static string ClassSpiritKeeperName {
            get {
                return ResourceManager.GetString("ClassSpiritKeeperName", resourceCulture);
            }
        }
        
        internal static string ClassSwampMummyDescription {
            get {
                return ResourceManager.GetString("ClassSwampMummyDescription", resourceCulture);
            }
        }
        
        internal static string ClassSwampMummyName {
            get {
                return ResourceManager.GetString("ClassSwampMummyName", resourceCulture);
            }
        }
        
        internal static string ClassWarDivinerDescription {
            get {
                return ResourceManager.GetString("ClassWarDivinerDescription", resourceCulture);
            }
        }
        
        internal static string ClassWarDivinerName {
            get {
                return ResourceManager.GetString("ClassWarDivinerName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Prompt text for a confirmation on the continue-selection screen, returned unchanged from
        /// the resource entry.
        /// </summary>
        internal static string ContinueSelectionScreenConfirmation {
            get {
                return ResourceManager.GetString("ContinueSelectionScreenConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Controls-tutorial messages are separate entries, one per message. Their display order is
        /// not encoded in these accessors.
        /// </summary>
        internal static string ControlsTutorialBuffMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialBuffMessage", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialClassSpellMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialClassSpellMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Input names mentioned in this message come from the resource text. If key bindings are
        /// changeable, the stored wording does not update with them, because no substitution
        /// happens here.
        /// </summary>
        internal static string ControlsTutorialClickSpellMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialClickSpellMessage", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialControlsOverviewMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialControlsOverviewMessage", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialHealthBarMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialHealthBarMessage", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialHotkeyMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialHotkeyMessage", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialInventoryMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialInventoryMessage", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialLeftClickMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialLeftClickMessage", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialLoadoutMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialLoadoutMessage", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialMapMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialMapMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tutorial name key for the controls tutorial, separate from its Welcome and message
        /// entries.
        /// </summary>
        internal static string ControlsTutorialName {
            get {
                return ResourceManager.GetString("ControlsTutorialName", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialPauseMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialPauseMessage", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialRightClickMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialRightClickMessage", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialStatMessage {
            get {
                return ResourceManager.GetString("ControlsTutorialStatMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys ending in Continue are distinct entries from the Message ones. Each is looked up by
        /// its own literal.
        /// </summary>
        internal static string ControlsTutorialTouchPortalContinue {
            get {
                return ResourceManager.GetString("ControlsTutorialTouchPortalContinue", resourceCulture);
            }
        }
        
        internal static string ControlsTutorialWelcome {
            get {
                return ResourceManager.GetString("ControlsTutorialWelcome", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key starts with CreditScreen while its neighbours start with CreditsScreen. The
        /// literal must match the resource entry exactly as written.
        /// </summary>
        internal static string CreditScreenMusic {
            get {
                return ResourceManager.GetString("CreditScreenMusic", resourceCulture);
            }
        }
        
        /// <summary>
        /// Credits headings are localized like any other text. A culture lacking one of them shows
        /// the neutral-language heading through fallback.
        /// </summary>
        internal static string CreditsScreenAccountManager {
            get {
                return ResourceManager.GetString("CreditsScreenAccountManager", resourceCulture);
            }
        }
        
        internal static string CreditsScreenArt {
            get {
                return ResourceManager.GetString("CreditsScreenArt", resourceCulture);
            }
        }
        
        internal static string CreditsScreenAssistantProducer {
            get {
                return ResourceManager.GetString("CreditsScreenAssistantProducer", resourceCulture);
            }
        }
        
        internal static string CreditsScreenDesignProgrammed {
            get {
                return ResourceManager.GetString("CreditsScreenDesignProgrammed", resourceCulture);
            }
        }
        
        internal static string CreditsScreenFinalBoss {
            get {
                return ResourceManager.GetString("CreditsScreenFinalBoss", resourceCulture);
            }
        }
        
        internal static string CreditsScreenFunctionalityQA {
            get {
                return ResourceManager.GetString("CreditsScreenFunctionalityQA", resourceCulture);
            }
        }
        
        /// <summary>
        /// Role headings that mention a language are still ordinary entries. Their text in each
        /// culture is whatever that culture's resource file holds.
        /// </summary>
        internal static string CreditsScreenGermanLQATechnicians {
            get {
                return ResourceManager.GetString("CreditsScreenGermanLQATechnicians", resourceCulture);
            }
        }
        
        internal static string CreditsScreenHeadQA {
            get {
                return ResourceManager.GetString("CreditsScreenHeadQA", resourceCulture);
            }
        }
        
        internal static string CreditsScreenJuniorQAProjectLead {
            get {
                return ResourceManager.GetString("CreditsScreenJuniorQAProjectLead", resourceCulture);
            }
        }
        
        internal static string CreditsScreenLocalizationQA {
            get {
                return ResourceManager.GetString("CreditsScreenLocalizationQA", resourceCulture);
            }
        }
        
        internal static string CreditsScreenLQASeniorProjectCoordinator {
            get {
                return ResourceManager.GetString("CreditsScreenLQASeniorProjectCoordinator", resourceCulture);
            }
        }
        
        internal static string CreditsScreenMarketingPR {
            get {
                return ResourceManager.GetString("CreditsScreenMarketingPR", resourceCulture);
            }
        }
        
        internal static string CreditsScreenOperationsManager {
            get {
                return ResourceManager.GetString("CreditsScreenOperationsManager", resourceCulture);
            }
        }
        
        /// <summary>
        /// Heading text only. Any names printed beneath it do not come from this getter.
        /// </summary>
        internal static string CreditsScreenPresentedBy {
            get {
                return ResourceManager.GetString("CreditsScreenPresentedBy", resourceCulture);
            }
        }
        
        internal static string CreditsScreenProducer {
            get {
                return ResourceManager.GetString("CreditsScreenProducer", resourceCulture);
            }
        }
        
        internal static string CreditsScreenProductDirector {
            get {
                return ResourceManager.GetString("CreditsScreenProductDirector", resourceCulture);
            }
        }
        
        internal static string CreditsScreenQATechnicians {
            get {
                return ResourceManager.GetString("CreditsScreenQATechnicians", resourceCulture);
            }
        }
        
        internal static string CreditsScreenQuality {
            get {
                return ResourceManager.GetString("CreditsScreenQuality", resourceCulture);
            }
        }
        
        internal static string CreditsScreenRussianLQATechnicians {
            get {
                return ResourceManager.GetString("CreditsScreenRussianLQATechnicians", resourceCulture);
            }
        }
        
        internal static string CreditsScreenSoundEffects {
            get {
                return ResourceManager.GetString("CreditsScreenSoundEffects", resourceCulture);
            }
        }
        
        internal static string CreditsScreenSpecial {
            get {
                return ResourceManager.GetString("CreditsScreenSpecial", resourceCulture);
            }
        }
        
        /// <summary>
        /// Closing credits line, read fresh on each access like every other property in this class.
        /// </summary>
        internal static string CreditsScreenThanksForPlaying {
            get {
                return ResourceManager.GetString("CreditsScreenThanksForPlaying", resourceCulture);
            }
        }
        
        internal static string CreditsScreenVideoProducer {
            get {
                return ResourceManager.GetString("CreditsScreenVideoProducer", resourceCulture);
            }
        }
        
        internal static string CreditsScreenVoices {
            get {
                return ResourceManager.GetString("CreditsScreenVoices", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up like any other key. The property exists and returns text regardless of whether
        /// a demo build ever reads it.
        /// </summary>
        internal static string DemoEndMessage {
            get {
                return ResourceManager.GetString("DemoEndMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Difficulty levels are identified by a digit in the key. Mapping a level number to text
        /// means choosing the matching property, since no indexed lookup is provided here.
        /// </summary>
        internal static string Difficulty1Description {
            get {
                return ResourceManager.GetString("Difficulty1Description", resourceCulture);
            }
        }
        
        internal static string Difficulty1Name {
            get {
                return ResourceManager.GetString("Difficulty1Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name key for difficulty level 2, using the same digit-in-key scheme as level 1.
        /// </summary>
        internal static string Difficulty2Name {
            get {
                return ResourceManager.GetString("Difficulty2Name", resourceCulture);
            }
        }
        
        internal static string Difficulty3Name {
            get {
                return ResourceManager.GetString("Difficulty3Name", resourceCulture);
            }
        }
        
        internal static string Difficulty4Name {
            get {
                return ResourceManager.GetString("Difficulty4Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Highest-numbered difficulty name in this class. A sixth level would need a new entry and
        /// property, because keys are not generated from the number.
        /// </summary>
        internal static string Difficulty5Name {
            get {
                return ResourceManager.GetString("Difficulty5Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen title text, independent of the per-level difficulty entries.
        /// </summary>
        internal static string DifficultyScreenTitle {
            get {
                return ResourceManager.GetString("DifficultyScreenTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Message text returned raw. Any count or item name it refers to is not inserted by this
        /// accessor.
        /// </summary>
        internal static string DoubleCombinersMessage {
            get {
                return ResourceManager.GetString("DoubleCombinersMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tutorial entries ending in Continue and Message are separate lookups. Editing one does
        /// not change the other.
        /// </summary>
        internal static string EnemiesTutorialChampionKillContinue {
            get {
                return ResourceManager.GetString("EnemiesTutorialChampionKillContinue", resourceCulture);
            }
        }
        
        internal static string EnemiesTutorialChampionMessage {
            get {
                return ResourceManager.GetString("EnemiesTutorialChampionMessage", resourceCulture);
            }
        }
        
        internal static string EnemiesTutorialCombinerDroppedMessage {
            get {
                return ResourceManager.GetString("EnemiesTutorialCombinerDroppedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The spelling of Destructables in this key must stay identical to the resource entry for
        /// the lookup to succeed.
        /// </summary>
        internal static string EnemiesTutorialDestroyDestructablesContinue {
            get {
                return ResourceManager.GetString("EnemiesTutorialDestroyDestructablesContinue", resourceCulture);
            }
        }
        
        internal static string EnemiesTutorialDestructablesMessage {
            get {
                return ResourceManager.GetString("EnemiesTutorialDestructablesMessage", resourceCulture);
            }
        }
        
        internal static string EnemiesTutorialEnemiesMessage {
            get {
                return ResourceManager.GetString("EnemiesTutorialEnemiesMessage", resourceCulture);
            }
        }
        
        internal static string EnemiesTutorialHealthpackMessage {
            get {
                return ResourceManager.GetString("EnemiesTutorialHealthpackMessage", resourceCulture);
            }
        }
        
        internal static string EnemiesTutorialKillRatsContinue {
            get {
                return ResourceManager.GetString("EnemiesTutorialKillRatsContinue", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name key for the enemies tutorial, parallel to the controls tutorial's name key.
        /// </summary>
        internal static string EnemiesTutorialName {
            get {
                return ResourceManager.GetString("EnemiesTutorialName", resourceCulture);
            }
        }
        
        internal static string EnemiesTutorialPickupCombinerContinue {
            get {
                return ResourceManager.GetString("EnemiesTutorialPickupCombinerContinue", resourceCulture);
            }
        }
        
        internal static string EnemiesTutorialPickupHealthContinue {
            get {
                return ResourceManager.GetString("EnemiesTutorialPickupHealthContinue", resourceCulture);
            }
        }
        
        internal static string EnemiesTutorialPickupSpeedContinue {
            get {
                return ResourceManager.GetString("EnemiesTutorialPickupSpeedContinue", resourceCulture);
            }
        }
        
        /// <summary>
        /// Message keys here pair with Continue keys elsewhere in this tutorial, each fetched
        /// separately with the same culture value.
        /// </summary>
        internal static string EnemiesTutorialSpeedRuneDroppedMessage {
            get {
                return ResourceManager.GetString("EnemiesTutorialSpeedRuneDroppedMessage", resourceCulture);
            }
        }
        
        internal static string EnemiesTutorialWelcome {
            get {
                return ResourceManager.GetString("EnemiesTutorialWelcome", resourceCulture);
            }
        }
        
        /// <summary>
        /// Enemy champion modifier labels share the EnemyChampionMod prefix. Each modifier is its
        /// own entry with its own fallback.
        /// </summary>
        internal static string EnemyChampionModChainer {
            get {
                return ResourceManager.GetString("EnemyChampionModChainer", resourceCulture);
            }
        }
        
        internal static string EnemyChampionModForceful {
            get {
                return ResourceManager.GetString("EnemyChampionModForceful", resourceCulture);
            }
        }
        
        internal static string EnemyChampionModGladiator {
            get {
                return ResourceManager.GetString("EnemyChampionModGladiator", resourceCulture);
            }
        }
        
        /// <summary>
        /// Modifier label text only. The modifier's effect is not defined or applied by this
        /// accessor.
        /// </summary>
        internal static string EnemyChampionModHealing {
            get {
                return ResourceManager.GetString("EnemyChampionModHealing", resourceCulture);
            }
        }
        
        internal static string EnemyChampionModHefty {
            get {
                return ResourceManager.GetString("EnemyChampionModHefty", resourceCulture);
            }
        }
        
        internal static string EnemyChampionModInsane {
            get {
                return ResourceManager.GetString("EnemyChampionModInsane", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last accessor in the class. Like the rest, it returns null if neither the requested
        /// culture nor its fallbacks define this key.
        /// </summary>
        internal static string EnemyChampionModPrecise {
            get {
                return ResourceManager.GetString("EnemyChampionModPrecise", resourceCulture);
            }
        }
    }
}
