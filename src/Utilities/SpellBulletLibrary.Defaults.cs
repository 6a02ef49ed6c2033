/*
 * Fills the four master lists of MasterSpellObject (spells, bullets, buffs and buff placers) with
 * default entries, one fresh data object for each listed index. SpellBulletLibraryDefaults runs
 * DefaultSpells, DefaultBullets, DefaultBuffs and DefaultBuffPlacers in turn. Each of these writes
 * only its own list through a small maker (Sp, Bu, Bf or Pl), then edits the entries it has just
 * made through Fb or Fp. The makers must run before the edits, because every maker replaces the
 * whole slot and would wipe a field set earlier. The index tables passed to Ids decide which slots
 * are touched, and any slot left out keeps what it held before the call.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using R = Runers.Utilities.Enums.Runes;
using T = Runers.Utilities.Enums.SpellTags;
using TT = Runers.Utilities.Enums.TargettingType;
using Comp = Runers.Utilities.SpellData.ComponentData;
using Info = Runers.Utilities.SpellData.SpellInfoData;
#endregion

namespace Runers.Utilities
{
    /// <summary>
    /// The default contents of the four master lists, at the indices of Enums.MasterSpellList,
    /// MasterBulletList, MasterBuffList and MasterBuffPlacerList and of the classes that read them;
    /// the boss SpellData classes fill their own indices when their handlers load.
    ///
    /// Each spell gets its factory, its component formulas (a positive and a negative formula per
    /// component) and its tooltip accessors from the other pieces of this class. Where the pieces
    /// in the build lack a spell, its formulas are written inline from
    /// SpellBulletLibrary.ChainBurstToDestabilizingMist.cs or
    /// the older SpellBulletLibrary285 pieces (both left out of the build), its factory creates
    /// the class those pieces or the class's own constructor name for the index, and its tooltip
    /// shows its name, cooldowns and components. A class spell takes its name, text and icon from
    /// its class in ClassLibrary. The single and double rune spells follow the order of
    /// Enums.Runes in MasterSpellList (Droplet is Water, Splash Water + Water, Elemental Helix
    /// Water + Fire ... Lottery Entropy + Entropy), and component k takes the k-th rune of the
    /// spell (cycling when a spell has more components than runes).
    ///
    /// Values the code holds nowhere, set to the plainest value the callers work with:
    /// the runes of the triple spells (the 220 spells from Root to Taze, less the sub-spells The
    /// Grudge Snake, Amethyst Guardian's Power and Hellfire Enchantment Victim, take the 220 rune
    /// triples in the same order as the doubles, so each combination makes exactly one spell);
    /// a cooldown of COOLDOWN and a global cooldown of GLOBAL_COOLDOWN for every spell, and
    /// CAST_RANGE for the spells cast at a point; tags and targetting from what the spell class
    /// does (Beam for the spells whose bullets cast a ray, which fire it only with that tag, as the
    /// bosses' Spark and Powerbolt are tagged); a constant 1 for a component the classes or
    /// tooltips read but no formula exists for, but SPARK_RANGE for Spark's beam length, the range
    /// the boss's copy of the Spark bullet has;
    /// bullets with BULLET_DAMAGE damage, BULLET_SPEED speed and BULLET_DURATION seconds (the
    /// BulletData defaults otherwise); buffs lasting BUFF_DURATION seconds, debuffs by their name
    /// or by the damage over time or status their class sets, placed buffs lasting
    /// BUFFPLACER_BUFF_DURATION, the race and trait buffs permanent and the room buffs lasting 0.2 s
    /// (Room.Update gives them again every 0.1 s, so they lapse once the room no longer does);
    /// zones lasting PLACER_DURATION seconds with size PLACER_SIZE that affect the caster's
    /// enemies, except the Holy Path, Power Well and Wish zones (the caster's allies) and the
    /// hazards (everyone).
    /// </summary>
    public partial class SpellBulletLibrary
    {
        /// <summary>
        /// COOLDOWN and GLOBAL_COOLDOWN go into every SpellData that Sp builds, so changing either
        /// one moves every spell at once. CAST_RANGE is applied afterwards, and only to the indices
        /// in the loop that ends DefaultSpells. SPARK_RANGE is read only by Spark's component
        /// formula, which ignores rl, so that component stays 4 at any rl.
        /// </summary>
        private const float COOLDOWN = 1f, GLOBAL_COOLDOWN = 0.1f, CAST_RANGE = 10f, SPARK_RANGE = 4f;
        /// <summary>
        /// Every BulletData that Bu makes gets exactly these three values, with damage 5, speed 40
        /// and duration 10. Changing one retunes every bullet index listed in DefaultBullets
        /// together; no index here gets its own value.
        /// </summary>
        private const float BULLET_DAMAGE = 5f, BULLET_SPEED = 40f, BULLET_DURATION = 10f;
        /// <summary>
        /// BUFF_DURATION lasts only until DefaultBuffs overrides it: placed buffs take
        /// BUFFPLACER_BUFF_DURATION and room buffs take 0.2 s. PLACER_DURATION and PLACER_SIZE
        /// reach every placer Pl makes, the hazards and the ally zones included, because nothing
        /// later changes them.
        /// </summary>
        private const float BUFF_DURATION = 1f, PLACER_DURATION = 5f, PLACER_SIZE = 2f;

        /// <summary>
        /// Fills every slot of the master lists the game reads (InitializeSpellBulletLibrary pads
        /// them first). A second call, as a new game file makes, resets every entry, so each spell
        /// is undiscovered again.
        /// </summary>
        public static void SpellBulletLibraryDefaults()
        {
            // The four steps write four separate lists, and none of them reads another list's
            // entries here. The factories handed to Sp are only stored, not called, so no code in
            // this class depends on the order of these calls.
            DefaultSpells();
            DefaultBullets();
            DefaultBuffs();
            DefaultBuffPlacers();
        }

        /// <summary>
        /// Registers one SpellData for each index that has one here, then finishes with the
        /// cast_range pass. Each Sp call replaces its slot whole, so the final loop must stay after
        /// every Sp call or its assignments would be lost.
        /// </summary>
        private static void DefaultSpells()
        {
            // The short aliases keep each Sp call on one line. N (R.none) fills the rune slots a
            // spell does not use, and it is also the rune of the components given to sub-spells
            // and boss entries, which have no rune of their own.
            R N = R.none, Wa = R.Water, Fi = R.Fire, Ai = R.Air, Ea = R.Earth, Sh = R.Shock, Mi = R.Mind, Spd = R.Speed, Da = R.Dark, Li = R.Light, En = R.Entropy;
            // Class spells pass null components and no accessors, so Sp gives them only the Name,
            // CD and GCD lines. With component_data empty, the Effect loop adds nothing. Kill
            // Shot's name is a literal string, while some neighbours read a GameText member
            // instead.
            Sp(0, "Kill Shot", "Next attack does +400% damage", DataLoader.class_assassin_hitman, N, N, N, CreateSpell_Hitman, T.Buff, TT.Self, null);
            Sp(1, "Calculated Hits", "Next 3 attacks will do +100% damage.", DataLoader.class_ghost_assassin, N, N, N, CreateSpell_GhostAssassin, T.Buff, TT.Self, null);
            // A GameText member used as the name is read once, when this call runs. The SpellData
            // keeps that string afterwards, so a later change to GameText does not reach this
            // entry until SpellBulletLibraryDefaults runs again.
            Sp(2, GameText.SpellDeificStrikeName, "Next attack will do +150% damage in an area", DataLoader.class_assassin_deific, N, N, N, CreateSpell_DeificAssassin, T.Buff, TT.Self, null);
            Sp(3, "Antidote", "Removes 1 debuff from you.", DataLoader.class_priest, N, N, N, CreateSpell_PriestKhanesh, T.Debuff, TT.Self, null);
            Sp(4, GameText.SpellCleanseName, "Removes all debuffs from you.", DataLoader.class_priest, N, N, N, CreateSpell_PriestThoros, T.Debuff, TT.Self, null);
            Sp(5, "Purge", "Removes one buff from a target enemy.", DataLoader.class_priest, N, N, N, CreateSpell_PriestLokneish, T.Utility, TT.Self, null);
            Sp(6, GameText.SpellAuraStealName, "Steals a buff from an enemy and gives it to you with increased duration.", DataLoader.class_thief_cutpurse, N, N, N, CreateSpell_Cutpurse, T.Utility, TT.Self, null);
            // Distracting Melody pairs T.Zone with TT.Ground. Among the class spells, only
            // Bladestorm at index 26 is tagged the same way; every other class spell targets Self
            // or Projectile.
            Sp(7, GameText.SpellDistractingMelodyName, "Sings a song for a short duration, stunning enemies nearby while the song is in progress.", DataLoader.class_thief_bard, N, N, N, CreateSpell_Bard, T.Zone, TT.Ground, null);
            Sp(8, "Distract", "Applies a poison to a targeter enemy. The poison does damage over time and slows them by increasing amounts over the duration.", DataLoader.class_thief_highwayman, N, N, N, CreateSpell_Highwayman, T.Utility, TT.Self, null);
            Sp(9, GameText.SpellBandageBlockName, "Blocks all damage for 1 second", DataLoader.class_mummy, N, N, N, CreateSpell_SwampMummy, T.Buff, TT.Self, null);
            Sp(10, "Ancient Wrappings", "Each bullet that hits you in 1 second is reduced by 50% and reduces your cd's", DataLoader.class_mummy_ancient, N, N, N, CreateSpell_AncientMummy, T.Buff, TT.Self, null);
            // Divine Protection is the only class spell that carries three tags at once. tags is a
            // flag set joined with |, so Damage, Buff and Projectile can each be tested on its
            // own.
            Sp(11, GameText.SpellDivineProtectionName, "For 1 second, each source of damage releases aoe damage", DataLoader.class_mummy_martyr, N, N, N, CreateSpell_Martyr, T.Damage | T.Buff | T.Projectile, TT.Projectile, null);
            // Indices 12 to 14 share DataLoader.class_cultist as their icon. The priest (3 to 5),
            // necromancer (15 to 17), warlock (21 to 23), magician (27 to 29), seer (30 to 32) and
            // mystic (33 to 35) spells share one class icon per group in the same way, and differ
            // only in name, text and factory.
            Sp(12, GameText.SpellCurseOfPrevnickName, "Curses all enemies in the room for -10% speed, +10% cooldowns for a few seconds", DataLoader.class_cultist, N, N, N, CreateSpell_CultistPrevnick, T.Utility, TT.Self, null);
            Sp(13, "Curse of Lokneish", "Curse all enemies on screen for -30% speed for a few seconds", DataLoader.class_cultist, N, N, N, CreateSpell_CultistLokneish, T.Utility, TT.Self, null);
            Sp(14, "Curse of Khanesh", "Curse one enemy on screen for -10% speed, +10% cooldowns", DataLoader.class_cultist, N, N, N, CreateSpell_CultistKhanesh, T.Utility, TT.Self, null);
            Sp(15, GameText.SpellReleaseTheSpiritsName, "Creates a few ghosts that go towards enemies and explode in small poison cloud.", DataLoader.class_necromancer, N, N, N, CreateSpell_SpiritKeeper, T.Utility, TT.Self, null);
            Sp(16, "Skeletal Army", "Create a few skeletons that distract enemies, create small bone walls on death.", DataLoader.class_necromancer, N, N, N, CreateSpell_PaleLord, T.Utility, TT.Self, null);
            Sp(17, GameText.SpellRiseOfTheUndeadName, "Creates a few zombies that distracts enemies and explodes on death", DataLoader.class_necromancer, N, N, N, CreateSpell_CorpseCreeper, T.Utility, TT.Self, null);
            Sp(18, GameText.SpellDoubleShotName, "Fires 2 current spells with no cooldown", DataLoader.class_wizard_roguemagus, N, N, N, CreateSpell_RogueMagus, T.Utility, TT.Self, null);
            Sp(19, "Wild Magics", "Fires 3 random spells on your bar with a lower cooldown", DataLoader.class_wizard_wildmagus, N, N, N, CreateSpell_WildMagus, T.Utility, TT.Self, null);
            Sp(20, "Full Blast", "Fire all equipped spells with no cooldown", DataLoader.class_wizard_archmagus, N, N, N, CreateSpell_ArchMagus, T.Utility, TT.Self, null);
            // Indices 21 to 23 are the only class spells targetted as Projectile besides Divine
            // Protection at 11. All three use T.Damage | T.Projectile with a separate factory.
            Sp(21, "Chaos Blast", "Shoot out a bolt that does no damage but has extremely high knockback in a random direction (lower cooldown)", DataLoader.class_warlock, N, N, N, CreateSpell_ChaoticWarlock, T.Damage | T.Projectile, TT.Projectile, null);
            Sp(22, "Trial Blast", "Shoot out a bolt that does no damage but has high knockback with minor slow", DataLoader.class_warlock, N, N, N, CreateSpell_WarlockTrials, T.Damage | T.Projectile, TT.Projectile, null);
            Sp(23, GameText.SpellDemonBlastName, "Shoot out a bolt that does no damage but has extremely high knockback", DataLoader.class_warlock, N, N, N, CreateSpell_DemonicWarlock, T.Damage | T.Projectile, TT.Projectile, null);
            Sp(24, GameText.SpellChargeName, "Charge with great speed, causing large damage to the first enemy you touch", DataLoader.class_fighter_soldier, N, N, N, CreateSpell_Soldier, T.Buff, TT.Self, null);
            Sp(25, "Bull Rush", "Charge wildly for 5 seconds, causing damage to enemies you touch", DataLoader.class_fighter_barbarian, N, N, N, CreateSpell_Barbarian, T.Buff, TT.Self, null);
            Sp(26, GameText.SpellBladestormName, "Charge swinging, doing aoe damage to nearby enemies for a few seconds", DataLoader.class_fighter_duelist, N, N, N, CreateSpell_Duelist, T.Zone, TT.Ground, null);
            Sp(27, "Rapid Recall", "Reduces cooldowns greatly for a few seconds.", DataLoader.class_magician, N, N, N, CreateSpell_WizardMind, T.Buff, TT.Self, null);
            Sp(28, "Mind of Fury", "Deal greatly increased damage for a short time.", DataLoader.class_magician, N, N, N, CreateSpell_MageFist, T.Utility, TT.Self, null);
            Sp(29, "Ironskin", "Take greatly reduced damage for a short time", DataLoader.class_magician, N, N, N, CreateSpell_SorcererBody, T.Utility, TT.Self, null);
            Sp(30, "Visions of Change", "Telports all enemies to random spots", DataLoader.class_seer, N, N, N, CreateSpell_Visionary, T.Utility, TT.Self, null);
            Sp(31, GameText.SpellResetBattlefieldName, "Teleports everything in the room to a random spot", DataLoader.class_seer, N, N, N, CreateSpell_WarDiviner, T.Utility, TT.Self, null);
            Sp(32, "Farsighted Tactics", "Teleports all players and destructibles to random spots", DataLoader.class_seer, N, N, N, CreateSpell_FarSeer, T.Utility, TT.Self, null);
            // Iron Heart's text promises a bonus above the usual rune level. None of the lambda
            // formulas below clamps rl, so any formula that falls with rl keeps falling, and can
            // go below zero, if it is ever given such a level.
            Sp(33, GameText.SpellIronHeartName, "Fires the next spell with +20 to all rune levels. This bonus can exceed the normal 10 rune level limit.", DataLoader.class_mystic, N, N, N, CreateSpell_MysticMountains, T.Buff, TT.Self, null);
            Sp(34, "Savage Seas", "Fire next spell with components randomly increased and random debuff applied", DataLoader.class_mystic, N, N, N, CreateSpell_MysticSeas, T.Buff | T.Debuff, TT.Self, null);
            // Index 35 ends the class spells. From 36 to 323, every entry names at least one rune,
            // except the three sub-spells at 232, 243 and 282, which use N for all three.
            Sp(35, "Air Wrath", "Fire next spell with componenets x1.5 and debuff the target with lowered defense.", DataLoader.class_mystic, N, N, N, CreateSpell_MysticSkies, T.Buff | T.Debuff, TT.Self, null);
            // This is the first rune spell; single-rune spells set r2 and r3 to N. Droplet's only
            // component takes Water, with GET_HEALTH_PER_FRIENDLY3 as its first formula and
            // GET_HEALTH_PER_FRIENDLY3_PROJ as its second. Effect 1 is the only accessor given a
            // rune; the others pass none and store R.none.
            Sp(36, GameText.SpellDropletName, GameText.SpellDropletDescription, DataLoader.spell_icon_droplet, Wa, N, N, OCEAN_GET_SPELL, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, GET_HEALTH_PER_FRIENDLY3, GET_HEALTH_PER_FRIENDLY3_PROJ) },
                I("Name", LIFE_GET_SPELL_NAME), I("Damage", DESC_BB_THORN_DAMAGE), I("Speed", DESC_BB_THORN_SPEED), I("Duration", DESC_BB_THORN_TIME),
                I("Density", DESC_BB_THORN_ATTRACTION), I("Effect 1", Wa, DESC_PER_FRIENDLY), I("CD", DESC_BASE_COOLDOWN), I("GCD", LIFE_DESC_GLOBAL_COOLDOWN));
            // Passing these nine accessors replaces the whole default set, so this tooltip lists
            // exactly these lines in this order. Here the Damage line, not an Effect line, carries
            // the Fire rune, and DoT Duration has no rune.
            Sp(37, GameText.SpellKindleName, GameText.SpellKindleDescription, DataLoader.spell_icon_Kindle, Fi, N, N, f_ctrl_spell7function, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, f_ctrl_firstbullet_speed, f_ctrl_firstbullet_duration) },
                I("Name", f_none_nametext), I("Damage", Fi, f_none_spell8_damagetext), I("Speed", f_none_spell8_speedtext), I("Duration", f_none_spell8_durationtext),
                I("Density", f_none_spell8_densitytext), I("Size", f_none_spell8_sizetext), I("CD", f_none_cooldowntext), I("GCD", f_none_globalcooldowntext),
                I("DoT Duration", f_none_debuff_durationtext));
            // Air Wave's factory, formulas and texts all share the AirWave_ prefix. Its accessors
            // include Effect 1 for Air but no Density line, unlike Kindle at 37.
            Sp(38, GameText.SpellAirWaveName, GameText.SpellAirWaveDescription, DataLoader.spell_icon_airwave, Ai, N, N, AirWave_Create, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, AirWave_Formula1, AirWave_Formula2) },
                I("Name", AirWave_Name), I("Damage", AirWave_DamageText), I("Speed", AirWave_BulletSpeedText), I("Duration", AirWave_DurationText),
                I("Effect 1", Ai, AirWave_Component0Text), I("Size", AirWave_BulletSizeText), I("CD", AirWave_CooldownText), I("GCD", AirWave_GlobalCooldownText));
            // A spell class with no accessors of its own gets the default set. C(Ea, One) makes a
            // component that returns 1 at every rl, so the default Effect 1 line prints
            // uber_Misc.ToString(1f) whatever the rune level.
            Sp(39, GameText.SpellEarthSpikeName, GameText.SpellEarthSpikeDescription, DataLoader.spell_icon_earth_spike, Ea, N, N, (o, su, u) => new Spell_EarthSpike(o, su, u), T.Damage | T.Projectile | T.Instant, TT.Instant, new[] { C(Ea, One) });
            // The lambda ignores rl, so Spark's only component is SPARK_RANGE, 4, at every level.
            // Its default Effect 1 line always prints that same value.
            Sp(40, GameText.SpellSparkName, GameText.SpellSparkDescription, DataLoader.spell_icon_spark, Sh, N, N, (o, su, u) => new Spell_Spark(o, su, u), T.Damage | T.Beam, TT.Projectile, new[] { C(Sh, rl => SPARK_RANGE) });
            // Mind Spike's single formula rises by 0.07 for each rl: rl = 0 gives 0.9, rl = 5
            // gives 1.25, and rl = 10 gives 1.6. The one-formula C is used, so no separate second
            // formula is given.
            Sp(41, GameText.SpellMindSpikeName, GameText.SpellMindSpikeDescription, DataLoader.spell_icon_mind_spike, Mi, N, N, (o, su, u) => new Spell_MindSpike(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, rl => .9f + .07f * rl) });
            // Kinetic Bolt's accessors have no Damage line. Effect 1 comes second, right after
            // Name, because sd.info keeps the order given here.
            Sp(42, GameText.SpellKineticBoltName, GameText.SpellKineticBoltDescription, DataLoader.spell_icon_kineticbolt, Spd, N, N, CreateKineticBolt, T.Damage | T.Projectile, TT.Projectile, new[] { C(Spd, KineticBolt_Component0, KineticBolt_Component0Display) },
                I("Name", KineticBolt_Name), I("Effect 1", Spd, KineticBolt_Component0Text), I("Speed", KineticBolt_BulletSpeedText), I("Duration", KineticBolt_DurationText), I("Density", KineticBolt_DensityText), I("Size", KineticBolt_BulletSizeText), I("CD", KineticBolt_CooldownText), I("GCD", KineticBolt_GlobalCooldownText));
            // Corruption gets the default tooltip: Name, CD, GCD and one Effect 1 line, tied to
            // Dark, that shows the constant 1.
            Sp(43, GameText.SpellCorruptionName, GameText.SpellCorruptionDescription, DataLoader.spell_icon_corruption, Da, N, N, (o, su, u) => new Spell_Corruption(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Da, One) });
            // Magic Missile is tagged Buff as well as Damage and Projectile. Its tooltip has a
            // Buff Duration line next to the Light-tied Effect 1 line. Its formulas are the
            // MagicMissile_Calc pair, while its texts carry the Spell44_ prefix.
            Sp(44, GameText.SpellMagicMissileName, GameText.SpellMagicMissileDescription, DataLoader.spell_icon_magicmissile, Li, N, N, CreateSpell_MagicMissile, T.Damage | T.Buff | T.Projectile, TT.Projectile, new[] { C(Li, MagicMissile_Calc0A, MagicMissile_Calc0B) },
                I("Name", Spell44_Name), I("Damage", Spell44_BulletDamage), I("Speed", Spell44_BulletSpeed), I("Duration", Spell44_BulletDuration),
                I("Density", Spell44_BulletDensity), I("Size", Spell44_BulletSize), I("CD", Spell44_Cooldown), I("GCD", Spell44_GlobalCooldown),
                I("Effect 1", Li, Spell44_Component0Percent), I("Buff Duration", Spell44_BuffDuration));
            // Chaos Bolt lists Effect 1 last, after GCD, so that line closes its tooltip.
            Sp(45, GameText.SpellChaosBoltName, GameText.SpellChaosBoltDescription, DataLoader.spell_icon_chaos_bolt, En, N, N, CreateChaosBolt, T.Damage | T.Projectile, TT.Projectile, new[] { C(En, ChaosBolt_Component0, ChaosBolt_Component0Display) },
                I("Name", ChaosBolt_Name), I("Damage", ChaosBolt_DamageText), I("Speed", ChaosBolt_BulletSpeedText), I("Duration", ChaosBolt_DurationText), I("Density", ChaosBolt_DensityText), I("Size", ChaosBolt_BulletSizeText), I("CD", ChaosBolt_CooldownText), I("GCD", ChaosBolt_GlobalCooldownText),
                I("Effect 1", En, ChaosBolt_Component0Text));
            // Splash is the first double spell, with r1 and r2 both Water and r3 set to N. Both
            // components take Water, and the tooltip has Effect 1 and Effect 2 but no Damage or
            // Duration line.
            Sp(46, GameText.SpellSplashName, GameText.SpellSplashDescription, DataLoader.spell_icon_splash, Wa, Wa, N, CreateSplash, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, Splash_Component0, Splash_Component0Display), C(Wa, Splash_Component1, Splash_Component1Display) },
                I("Name", Splash_Name), I("Effect 1", Wa, Splash_Component0Text), I("Speed", Splash_BulletSpeedText), I("Effect 2", Wa, Splash_Component1Text), I("Density", Splash_DensityText), I("Size", Splash_BulletSizeText), I("CD", Splash_CooldownText), I("GCD", Splash_GlobalCooldownText));
            // Component 0 takes Water and component 1 takes Fire, matching r1 and r2. Both
            // formulas are One, so the two default Effect lines each print 1.
            Sp(47, GameText.SpellElementalHelixName, GameText.SpellElementalHelixDescription, DataLoader.spell_icon_elementalhelix, Wa, Fi, N, (o, su, u) => new Spell_ElementalHelix(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, One), C(Fi, One) });
            // The Hail accessors give Effect 2 before Effect 1. The label, not the position in the
            // list, says which component a line describes.
            Sp(48, GameText.SpellHailName, GameText.SpellHailDescription, DataLoader.spell_icon_hail, Wa, Ai, N, CreateHail, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, Hail_Component0, Hail_Component0Display), C(Ai, Hail_Component1, Hail_Component1Display) },
                I("Name", Hail_Name), I("Damage", Hail_DamageText), I("Speed", Hail_BulletSpeedText), I("Duration", Hail_DurationText), I("Effect 2", Ai, Hail_Component1Text), I("Effect 1", Wa, Hail_Component0Text), I("CD", Hail_CooldownText), I("GCD", Hail_GlobalCooldownText));
            // Mud Slide gives rl = 5 two values: Water is 2.5 + 1.0 = 3.5, and Earth is 120 + 50 =
            // 170. The Earth formula steps by whole tens because both of its constants are
            // integers.
            Sp(49, GameText.SpellMudSlideName, GameText.SpellMudSlideDescription, DataLoader.spell_icon_mudslide, Wa, Ea, N, (o, su, u) => new Spell_MudSlide(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 2.5f + (0.2f * rl)), C(Ea, rl => 120 + (10 * rl)) });
            // The two formulas of each component diverge as rl grows. At rl = 10, Water gives 6 +
            // 7 = 13 against 6 + 3 = 9, and Shock gives 0.9 - 0.15 = 0.75 against 0.9 - 0.1 = 0.8.
            Sp(50, GameText.SpellIceSwordName, GameText.SpellIceSwordDescription, DataLoader.spell_icon_ice_sword, Wa, Sh, N, (o, su, u) => new Spell_Ice_Sword(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 6f + 0.7f * rl, rl => 6f + 0.3f * rl), C(Sh, rl => 0.9f - 0.015f * rl, rl => 0.9f - 0.01f * rl) });
            // Waterfall at rl = 5 gives Water 2.8 + 2.0 = 4.8 against 2.8 + 1.4 = 4.2. Mind gives
            // 0.96 - 0.04 = 0.92 against 0.95 - 0.015 = 0.935, so the two Mind formulas also start
            // from different bases.
            Sp(51, GameText.SpellWaterfallName, GameText.SpellWaterfallDescription, DataLoader.spell_icon_waterfall, Wa, Mi, N, (o, su, u) => new Spell_Waterfall(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 2.8f + 0.4f * rl, rl => 2.8f + 0.28f * rl), C(Mi, rl => 0.96f - 0.008f * rl, rl => 0.95f - 0.003f * rl) });
            // Here the formulas (Icebolt_Calc), the first two texts (Spell52_) and the rest of the
            // texts (f_bg_spell1_) come from differently named groups. Only this call ties them to
            // index 52, so edit them by index. The Output line carries the Speed rune.
            Sp(52, GameText.SpellIceboltName, GameText.SpellIceboltDescription, DataLoader.spell_icon_icebolt, Wa, Spd, N, CreateSpell_Icebolt, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, Icebolt_Calc0A, Icebolt_Calc0B), C(Spd, Icebolt_Calc1A, Icebolt_Calc1B) },
                I("Name", Spell52_Name), I("Damage", Spell52_BulletDamage), I("Speed", f_bg_spell1_speedtext), I("Duration", f_bg_spell1_durationtext),
                I("Density", f_bg_spell1_densitytext), I("Size", f_bg_spell1_sizetext), I("CD", f_bg_spell1_cooldowntext), I("GCD", f_bg_spell1_globalcooldowntext),
                I("Effect 1", Wa, f_bg_spell1_chargeintext), I("Output", Spd, f_bg_spell1_outputpercent));
            // Dark Crystal has three components on a two-rune spell; the third takes Water again.
            // At rl = 10 the values are 8 or 6, then 26, then 14 or 9, with the first number of
            // each pair from the first formula.
            Sp(53, GameText.SpellDarkCrystalName, GameText.SpellDarkCrystalDescription, DataLoader.spell_icon_dark_crystal, Wa, Da, N, (o, su, u) => new Spell_Dark_Crystal(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 4f + 0.4f * rl, rl => 4f + 0.2f * rl), C(Da, rl => 13f + 1.3f * rl), C(Wa, rl => 6f + 0.8f * rl, rl => 6f + 0.3f * rl) });
            // Crystal Sphere takes its formulas from CS_CD* and its texts from CSS_TC*, while
            // index 229 uses the CSS_CD* formulas. The prefixes do not follow the spell they sit
            // in, so a change to one group affects the index that passes it.
            Sp(54, GameText.SpellCrystalSphereName, GameText.SpellCrystalSphereDescription, DataLoader.spell_icon_crystal_sphere, Wa, Li, N, CS_CS, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, CS_CD1, CS_CD2), C(Li, CS_CD3, CS_CD4) },
                I("Name", CSS_TC1), I("Effect 1", Wa, CSS_TC2), I("Speed", CSS_TC3), I("Duration", CSS_TC4), I("Density", CSS_TC5), I("Size", CSS_TC6),
                I("Effect 2", Li, CSS_TC7), I("CD", CSS_TC8), I("GCD", CSS_TC9));
            // The Entropy formula is 6 * rl, so it is 0 at rl = 0 and 60 at rl = 10. The Water
            // formula starts at 7 and adds 0.5 for each level.
            Sp(55, GameText.SpellDeltaSpreaderName, GameText.SpellDeltaSpreaderDescription, DataLoader.spell_icon_delta_spreader, Wa, En, N, (o, su, u) => new Spell_Delta_Spreader(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 7f + 0.5f * rl), C(En, rl => 6f * rl) });
            // Both components take Fire. At rl = 9, Flamethrower's formulas give 1.1 + 0.9 = 2.0
            // and 5.5 + 4.5 = 10.
            Sp(56, GameText.SpellFlamethrowerName, GameText.SpellFlamethrowerDescription, DataLoader.spell_icon_flamethrower, Fi, Fi, N, (o, su, u) => new Spell_Flamethrower(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, rl => 1.1f + .1f * rl), C(Fi, rl => 5.5f + .5f * rl) });
            // Flame Devil's factory spell_Fireball and its *_Fireball formulas feed index 57. The
            // third component takes Fire again and has its own Effect 3 text, v3_Fireball.
            Sp(57, GameText.SpellFlameDevilName, GameText.SpellFlameDevilDescription, DataLoader.spell_icon_flamedevil, Fi, Ai, N, spell_Fireball, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, charge_time_Fireball, range_Fireball), C(Ai, fireball_max_sap_Fireball, base_fireball_max_sap_Fireball), C(Fi, energy_reduction_Fireball, base_energy_reduction_Fireball) },
                I("Name", title_Fireball), I("Effect 1", Fi, v0_Fireball), I("Effect 2", Ai, v1_Fireball), I("Duration", v6_Fireball),
                I("Density", v7_Fireball), I("Size", v8_Fireball), I("Effect 3", Fi, v3_Fireball), I("GCD", v13_Fireball));
            // Mini Meteor uses Instant targetting and is also in the closing cast_range loop, so
            // its cast_range ends up as CAST_RANGE.
            Sp(58, GameText.SpellMiniMeteorName, GameText.SpellMiniMeteorDescription, DataLoader.spell_icon_mini_meteor, Fi, Ea, N, (o, su, u) => new Spell_MiniMeteor(o, su, u), T.Damage | T.Projectile | T.Instant, TT.Instant, new[] { C(Fi, One), C(Ea, One) });
            // At rl = 4, Molten Hammer's Fire formula gives 9 + 3 = 12 and its Shock formula gives
            // 1.05 + 0.2 = 1.25.
            Sp(59, GameText.SpellMoltenHammerName, GameText.SpellMoltenHammerDescription, DataLoader.spell_icon_molten_hammer, Fi, Sh, N, (o, su, u) => new Spell_Molten_Hammer(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, rl => 9f + 0.75f * rl), C(Sh, rl => 1.05f + 0.05f * rl) });
            // Two tooltip lines share the label Speed Bonus and differ only in their runes, Fire
            // and Mind. The third component takes Fire again.
            Sp(60, GameText.SpellTracerName, GameText.SpellTracerDescription, DataLoader.spell_icon_tracer, Fi, Mi, N, GenerateSpell_Tracer, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, Tracer_BuffDurationMax_Calc, Tracer_BuffDuration_Calc), C(Mi, Tracer_SpeedBonusMax_Calc, Tracer_SpeedBonus_Calc), C(Fi, Tracer_DamagedSpeedBonus_Calc, Tracer_DamagedSpeedBonusMax_Calc) },
                I("Name", Tracer_SpellName), I("Speed Bonus", Fi, Tracer_SpeedBonus), I("Speed Bonus", Mi, Tracer_SpeedBonusMax),
                I("Duration", Fi, Tracer_BuffDuration), I("Density", Tracer_BulletDensity), I("Size", Tracer_BulletSize),
                I("CD", Tracer_Cooldown), I("GCD", Tracer_GCD));
            // The description is null, so string_description keeps the value a new SpellData
            // starts with. The formulas give 1 + 0.01·rl and 10 + 0.6·rl, which at rl = 10 are 1.1
            // and 16.
            Sp(61, "Burning Heart", null, DataLoader.spell_icon_burning_heart, Fi, Spd, N, (o, su, u) => new Spell_Burning_Heart(o, su, u), T.Buff, TT.Self, new[] { C(Fi, rl => 1 + .01f * rl), C(Spd, rl => 10 + .6f * rl) });
            // Slow Burn's tooltip has no Effect lines. Its components are shown through the Crit
            // line, tied to Fire, and the Knockback line, tied to Dark.
            Sp(62, GameText.SpellSlowBurnName, GameText.SpellSlowBurnDescription, DataLoader.spell_icon_slow_burn, Fi, Da, N, GenerateSpell_SlowBurn, T.Buff, TT.Self, new[] { C(Fi, Slow_Burn_DebuffCritMax_Calc, Slow_Burn_DebuffCrit_Calc), C(Da, Slow_Burn_KnockbackMax_Calc, Slow_Burn_Knockback_Calc) },
                I("Name", Slow_Burn_SpellName), I("CD", Slow_Burn_Cooldown), I("GCD", Slow_Burn_GCD), I("Buff Duration", Slow_Burn_BuffDuration), I("Crit", Fi, Slow_Burn_DebuffCrit),
                I("Knockback", Da, Slow_Burn_Knockback));
            // At rl = 4, Firebrand's formulas give 6 + 2 = 8 for Fire and 10 + 4 = 14 for Light.
            Sp(63, GameText.SpellFirebrandName, GameText.SpellFirebrandDescription, DataLoader.spell_icon_firebrand, Fi, Li, N, (o, su, u) => new Spell_Firebrand(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, rl => 6f + 0.5f * rl), C(Li, rl => 10f + 1f * rl) });
            // Only the Entropy component has two different formulas, 4 + 0.2·rl and 4 + 0.15·rl,
            // which at rl = 10 give 6 and 5.5. The Fire formula gives 3 + 3 = 6 at that level.
            Sp(64, GameText.SpellVariantBurnName, GameText.SpellVariantBurnDescription, DataLoader.spell_icon_variant_burn, Fi, En, N, (o, su, u) => new Spell_Variant_Burn(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, rl => 3f + 0.3f * rl), C(En, rl => 4f + 0.2f * rl, rl => 4f + 0.15f * rl) });
            // Both components take Air. At rl = 10, Pusher's formulas give 0.6 + 0.5 = 1.1 and 5 +
            // 4 = 9.
            Sp(65, GameText.SpellPusherName, GameText.SpellPusherDescription, DataLoader.spell_icon_pusher, Ai, Ai, N, (o, su, u) => new Spell_Pusher(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, rl => 0.6f + (0.05f * rl)), C(Ai, rl => 5f + (0.4f * rl)) });
            // Sandstorm's factory is ucm_Spell, its formulas are ucn_*, and its CD text is
            // uck_Fortune_Cooldown. Three prefixes meet in one entry, and index 236 uses the other
            // ucm_* members. The Speed label appears twice, once for Air and once for Earth.
            Sp(66, GameText.SpellSandstormName, GameText.SpellSandstormDescription, DataLoader.spell_icon_sandstorm, Ai, Ea, N, ucm_Spell, T.Zone, TT.Ground, new[] { C(Ai, ucn_Attack_Speed_Multiplier, ucn_Cast_Speed_Multiplier), C(Ea, ucn_Damage_Output_Modifier, ucn_Resource_Consumption_Rate) },
                I("Name", ucn_Rune_Keyword), I("Zone Duration", ucn_Buff_Duration), I("Speed", Ai, ucn_Speed_Buff), I("CD", uck_Fortune_Cooldown), I("GCD", ucn_GCD),
                I("Zone Speed", ucn_Buff_Size), I("Speed", Ea, ucn_Other_Speed_Buff));
            // At rl = 10, Power Shock's formulas give 10 + 9 = 19 for Air and 10 + 10 = 20 for
            // Shock.
            Sp(67, GameText.SpellPowerShockName, GameText.SpellPowerShockDescription, DataLoader.spell_icon_power_shock, Ai, Sh, N, (o, su, u) => new Spell_Power_Shock(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, rl => 10f + 0.9f * rl), C(Sh, rl => 10f + 1f * rl) });
            // Two lines share the label Range Bonus and differ only by rune, Air and Mind. The
            // Mind one appears last.
            Sp(68, GameText.SpellMomentumBreezeName, GameText.SpellMomentumBreezeDescription, DataLoader.spell_icon_momentum_breeze, Ai, Mi, N, GenerateSpell_MomentumBreeze, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, Momentum_Breeze_RangeBonusMax_Calc, Momentum_Breeze_RangeBonus_Calc), C(Mi, Momentum_Breeze_DistanceMax_Calc, Momentum_Breeze_Distance_Calc) },
                I("Name", Momentum_Breeze_SpellName), I("Range Bonus", Ai, Momentum_Breeze_RangeBonus), I("Speed", Momentum_Breeze_BulletSpeed), I("Duration", Momentum_Breeze_BulletLife),
                I("Density", Momentum_Breeze_BulletDensity), I("Size", Momentum_Breeze_BulletSize), I("CD", Momentum_Breeze_Cooldown), I("GCD", Momentum_Breeze_GCD),
                I("Range Bonus", Mi, Momentum_Breeze_RangeBonusMax));
            // Passing any accessor drops the whole default set, so Vacuum's tooltip has only CD,
            // GCD and Zone Size, with no Name line. All three come from the delegate_shadow_vortex
            // group that index 188 also uses. The formulas give 60 + 4·rl, and 4 + 0.5·rl or 4 +
            // 0.4·rl.
            Sp(69, GameText.SpellVacuumName, GameText.SpellVacuumDescription, DataLoader.spell_icon_vacuum, Ai, Spd, N, (o, su, u) => new Spell_Vacuum(o, su, u), T.Zone, TT.Ground, new[] { C(Ai, rl => 60f + (4f * rl)), C(Spd, rl => 4f + (0.5f * rl), rl => 4f + (0.4f * rl)) },
                I("CD", delegate_shadow_vortex_8), I("GCD", delegate_shadow_vortex_9), I("Zone Size", delegate_shadow_vortex_10));
            // Miasma's first formula falls by 0.5 for each level: it is 2 at rl = 10 and reaches 0
            // at rl = 14. The third component takes Air again with the constant One.
            Sp(70, GameText.SpellMiasmaName, GameText.SpellMiasmaDescription, DataLoader.spell_icon_miasma, Ai, Da, N, (o, su, u) => new Spell_Miasma(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, rl => 7f - 0.5f * rl), C(Da, rl => 7f + 0.33f * rl), C(Ai, One) });
            // At rl = 10, Mighty Cross's Air formula gives 2 - 1 = 1 and its Light formula gives
            // 160 + 100 = 260.
            Sp(71, GameText.SpellMightyCrossName, GameText.SpellMightyCrossDescription, DataLoader.spell_icon_mighty_cross, Ai, Li, N, (o, su, u) => new Spell_Mighty_Cross(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, rl => 2f - 0.1f * rl), C(Li, rl => 160f + 10f * rl) });
            // Projection's Entropy formula falls by 0.2 for each level: it is 3 at rl = 10 and
            // would reach 0 at rl = 25. The Air formula gives 24 + 20 = 44 at rl = 10.
            Sp(72, GameText.SpellProjectionName, GameText.SpellProjectionDescription, DataLoader.spell_icon_projection, Ai, En, N, (o, su, u) => new Spell_Projection(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, rl => 24f + 2f * rl), C(En, rl => 5f - 0.2f * rl) });
            // Stone names Earth twice but has one component. Its two formulas give 1.3 and 1.1 at
            // rl = 5.
            Sp(73, GameText.SpellStoneName, GameText.SpellStoneDescription, DataLoader.spell_icon_stone, Ea, Ea, N, (o, su, u) => new Spell_Stone(o, su, u), T.Instant, TT.Instant, new[] { C(Ea, rl => .9f + .08f * rl, rl => .9f + .04f * rl) });
            // Both of Grow's Earth formulas fall, the first faster: at rl = 10 they give 30 - 15 =
            // 15 and 30 - 10 = 20. The Shock formula rises to 17.5 at that level.
            Sp(74, GameText.SpellGrowName, GameText.SpellGrowDescription, DataLoader.spell_icon_grow, Ea, Sh, N, (o, su, u) => new Spell_Grow(o, su, u), T.Buff, TT.Self, new[] { C(Ea, rl => 30f - 1.5f * rl, rl => 30f - 1f * rl), C(Sh, rl => 10f + 0.75f * rl) });
            // At rl = 5, Guided Stones' formulas give 2.2 + 1.0 = 3.2 for Earth and 1.6 + 0.75 =
            // 2.35 for Mind.
            Sp(75, GameText.SpellGuidedStonesName, GameText.SpellGuidedStonesDescription, DataLoader.spell_icon_guided_stones, Ea, Mi, N, (o, su, u) => new Spell_Guided_Stones(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, rl => 2.2f + 0.2f * rl), C(Mi, rl => 1.6f + 0.15f * rl) });
            // Compaction's texts come from delegate_compaction_6 to 10, and its factory and
            // formulas from 1 to 5. Effect 2 is listed before Effect 1.
            Sp(76, GameText.SpellCompactionName, GameText.SpellCompactionDescription, DataLoader.spell_icon_compaction, Ea, Spd, N, delegate_compaction_1, T.Buff, TT.Self, new[] { C(Ea, delegate_compaction_2, delegate_compaction_3), C(Spd, delegate_compaction_4, delegate_compaction_5) },
                I("Name", delegate_compaction_6), I("CD", delegate_compaction_7), I("GCD", delegate_compaction_8), I("Effect 2", Spd, delegate_compaction_9),
                I("Effect 1", Ea, delegate_compaction_10));
            // Banish's formulas are BAN_CD*, but its texts are NS_TC*; index 129 uses the BAN_TC*
            // texts. The tooltip has no CD line.
            Sp(77, GameText.SpellBanishName, GameText.SpellBanishDescription, DataLoader.spell_icon_banish, Ea, Da, N, BAN_CS, T.Utility, TT.Self, new[] { C(Ea, BAN_CD1, BAN_CD2), C(Da, BAN_CD3, BAN_CD4) },
                I("Name", NS_TC1), I("Effect 2", Da, NS_TC2), I("GCD", NS_TC3), I("Effect 1", Ea, NS_TC4));
            // The icon is null, so sd.icon keeps the value a new SpellData starts with. The Light
            // formula falls to 10 - 5 = 5 at rl = 10, while the Earth formula rises to 5.5.
            Sp(78, GameText.SpellLightSnareName, GameText.SpellLightSnareDescription, null, Ea, Li, N, (o, su, u) => new Spell_Light_Snare(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, rl => 3f + 0.25f * rl), C(Li, rl => 10f - 0.5f * rl) });
            // Both components have two formulas. At rl = 10, Earth gives 1.7 against 1.2, and
            // Entropy gives 50 against 40.
            Sp(79, GameText.SpellShiftingSandsName, GameText.SpellShiftingSandsDescription, DataLoader.spell_icon_shifting_sands, Ea, En, N, (o, su, u) => new Spell_Shifting_Sands(o, su, u), T.Buff | T.Debuff, TT.Self, new[] { C(Ea, rl => 0.7f + 0.1f * rl, rl => 0.7f + 0.05f * rl), C(En, rl => 30f + 2f * rl, rl => 30f + 1f * rl) });
            // The second Shock formula, 0.5 - 0.05·rl, is 0 at rl = 10 and negative above it. The
            // first pair gives 16 against 12.5 at rl = 10.
            Sp(80, GameText.SpellChainLightningName, GameText.SpellChainLightningDescription, DataLoader.spell_icon_chain_lightning, Sh, Sh, N, (o, su, u) => new Spell_ChainLightning(o, su, u), T.Damage | T.Beam, TT.Projectile, new[] { C(Sh, rl => 9f + 0.7f * rl, rl => 9f + 0.35f * rl), C(Sh, rl => 0.5f - 0.05f * rl) });
            // Two Damage lines differ only by rune, Shock and Mind. Bolterang's components carry
            // their own Calc functions, while the texts name other values.
            Sp(81, GameText.SpellBolterangName, GameText.SpellBolterangDescription, DataLoader.spell_icon_bolterang, Sh, Mi, N, GenerateSpell_Bolterang, T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, Bolterang_BulletSpeed_Calc, Bolterang_TrueBulletSpeed), C(Mi, Bolterang_ReturnDamageMod, Bolterang_Slow) },
                I("Name", Bolterang_SpellName), I("Damage", Sh, Bolterang_Damage), I("Speed", Bolterang_BulletSpeed), I("Duration", Bolterang_BulletLifetime),
                I("Density", Bolterang_BulletDensity), I("Size", Bolterang_BulletSize), I("CD", Bolterang_Cooldown), I("GCD", Bolterang_GCD),
                I("Damage", Mi, Bolterang_DebuffDamage));
            // Wibbly Woo's lines include Speed Bonus for Shock and Bonus for Speed. The Bonus
            // accessor is WibblyWoo_DuraionMaxBonus, spelled that way.
            Sp(82, GameText.SpellWibblyWooName, GameText.SpellWibblyWooDescription, DataLoader.spell_icon_wibbly_woo, Sh, Spd, N, GenerateSpell_WibblyWoo, T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, WibblyWoo_BuffDurationMax_Calc, WibblyWoo_BuffDuration_Calc), C(Spd, WibblyWoo_DamagedMovementSpeedBonus_Calc, WibblyWoo_MovementSpeedBonus_Calc) },
                I("Name", WibblyWoo_SpellName), I("Speed Bonus", Sh, WibblyWoo_MovementSpeedBonus), I("Speed", WibblyWoo_BulletSpeed),
                I("Bonus", Spd, WibblyWoo_DuraionMaxBonus), I("Density", WibblyWoo_BulletDensity), I("Size", WibblyWoo_BulletSize),
                I("CD", WibblyWoo_Cooldown), I("GCD", WibblyWoo_GCD));
            // Lightning Spear has no CD line; GCD closes the list. The Damage Bonus line is tied
            // to Shock and the Speed Bonus line to Dark.
            Sp(83, GameText.SpellLightningSpearName, GameText.SpellLightningSpearDescription, DataLoader.spell_icon_lightning_spear, Sh, Da, N, GenerateSpell_Lightning_Spear, T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, Lightning_Spear_ReturnDamageBonusMax_Calc, Lightning_Spear_ReturnDamageBonus_Calc), C(Da, Lightning_Spear_ReturnSpeedBonusMax_Calc, Lightning_Spear_ReturnSpeedBonus_Calc) },
                I("Name", Lightning_Spear_SpellName), I("Damage Bonus", Sh, Lightning_Spear_DamageBonusMax), I("Speed", Lightning_Spear_BulletSpeed),
                I("Duration", Lightning_Spear_BulletLife), I("Density", Lightning_Spear_BulletDensity), I("Size", Lightning_Spear_BulletSize),
                I("Speed Bonus", Da, Lightning_Spear_SpeedBonusMax), I("GCD", Lightning_Spear_GCD));
            // At rl = 10, Lightwave's formulas give 2 + 1.5 = 3.5 for Shock and 6 + 6 = 12 for
            // Light.
            Sp(84, GameText.SpellLightwaveName, GameText.SpellLightwaveDescription, DataLoader.spell_icon_lightwave, Sh, Li, N, (o, su, u) => new Spell_Lightwave(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, rl => 2f + 0.15f * rl), C(Li, rl => 6f + 0.6f * rl) });
            // Double Lightning's Entropy formula, 45 - 3.5·rl, gives 10 at rl = 10 and goes below
            // zero once rl reaches 13 (45 - 45.5 = -0.5). The Shock formula gives 13 at rl = 10.
            Sp(85, GameText.SpellDoubleLightningName, GameText.SpellDoubleLightningDescription, DataLoader.spell_icon_double_lightning, Sh, En, N, (o, su, u) => new Spell_Double_Lightning(o, su, u), T.Damage | T.Beam, TT.Projectile, new[] { C(Sh, rl => 7f + 0.6f * rl), C(En, rl => 45f - 3.5f * rl) });
            // Phase Missiles names Mind twice but defines one component, so it has one pair of
            // formulas: Phase_Missiles_BulletSpeed_Calc and Phase_Missiles_BulletLife_Calc.
            Sp(86, GameText.SpellPhaseMissilesName, GameText.SpellPhaseMissilesDescription, DataLoader.spell_icon_phase_missiles, Mi, Mi, N, GenerateSpell_PhaseMissiles, T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, Phase_Missiles_BulletSpeed_Calc, Phase_Missiles_BulletLife_Calc) },
                I("Name", Phase_Missiles_SpellName), I("Damage", Mi, Phase_Missiles_Damage), I("Speed", Phase_Missiles_BulletSpeed), I("Duration", Phase_Missiles_BulletLifetime),
                I("Density", Phase_Missiles_BulletDensity), I("Size", Phase_Missiles_BulletSize), I("CD", Phase_Missiles_Cooldown), I("GCD", Phase_Missiles_GCD));
            // Four lines are labelled Damage. One has no rune, two are tied to Mind and one to
            // Speed, so the label alone does not identify a line. The third component takes Mind
            // again.
            Sp(87, GameText.SpellPenitenceName, GameText.SpellPenitenceDescription, DataLoader.spell_icon_penitence, Mi, Spd, N, GenerateSpell_Penitence, T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, Penitence_ShortBulletSpeed_Calc, Penitence_LongBulletSpeed_Calc), C(Spd, Penitence_ShortBulletSize_Calc, Penitence_LongBulletSize_Calc), C(Mi, Penitence_ShortBulletLifetime_Calc, Penitence_LongBulletLifetime_Calc) },
                I("Name", Penitence_SpellName), I("Damage", Penitence_BulletDamage), I("Speed", Penitence_BulletSpeed),
                I("Damage", Mi, Penitence_Damage), I("Density", Penitence_BulletDensity), I("Size", Penitence_BulletSize),
                I("CD", Penitence_Cooldown), I("GCD", Penitence_GCD), I("Buff Duration", Penitence_BuffDuration),
                I("Damage", Spd, Penitence_ExtraDamage), I("Damage", Mi, Penitence_MaxExtraDamage));
            // Dark Manifestation's Dark formula, 0.5 - 0.04·rl, is 0.1 at rl = 10 and 0 at rl =
            // 12.5. The Mind formula gives 17 at rl = 10.
            Sp(88, GameText.SpellDarkManifestationName, GameText.SpellDarkManifestationDescription, DataLoader.spell_icon_dark_manifestation, Mi, Da, N, (o, su, u) => new Spell_Dark_Manifestation(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, rl => 9f + 0.8f * rl), C(Da, rl => 0.5f - 0.04f * rl) });
            // At rl = 5, Elastic Sparkle's formulas give 6.5 + 3 = 9.5 for Mind and 1.2 + 0.5 =
            // 1.7 for Light.
            Sp(89, GameText.SpellElasticSparkleName, GameText.SpellElasticSparkleDescription, DataLoader.spell_icon_elastic_sparkle, Mi, Li, N, (o, su, u) => new Spell_ElasticSparkle(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, rl => 6.5f + 0.6f * rl), C(Li, rl => 1.2f + 0.1f * rl) });
            // In the Mind pair, the first formula gives 2·rl and the second is always 0. For
            // Entropy, rl / 3 is integer division, and ToString followed by int.Parse gives back
            // the same whole number, so rl = 7 gives 4 + 2 = 6 and rl = 8 gives 4 + 2 = 6 too.
            Sp(90, GameText.SpellChaosWillName, GameText.SpellChaosWillDescription, DataLoader.spell_icon_chaos_will, Mi, En, N, (o, su, u) => new Spell_Chaos_Will(o, su, u), T.Buff, TT.Self, new[] { C(Mi, rl => 2 * rl, rl => 0), C(En, rl => 4f + 1f * int.Parse((rl / 3).ToString())) });
            // Sprint names Speed twice but has one component. Its formulas at rl = 10 give 2 + 2 =
            // 4 and 2 + 1 = 3.
            Sp(91, GameText.SpellSprintName, GameText.SpellSprintDescription, DataLoader.spell_icon_sprint, Spd, Spd, N, (o, su, u) => new Spell_Sprint(o, su, u), T.Buff, TT.Self, new[] { C(Spd, rl => 2 + .2f * rl, rl => 2 + .1f * rl) });
            // Shred uses the SH_CD* formulas but the EDS_TC* texts, while index 192 shows SH_TC*
            // and index 129 runs EDS_CD*. Edit these by index, not by prefix.
            Sp(92, GameText.SpellShredName, GameText.SpellShredDescription, DataLoader.spell_icon_shred, Spd, Da, N, SH_CS, T.Damage | T.Projectile, TT.Projectile, new[] { C(Spd, SH_CD1, SH_CD2), C(Da, SH_CD3, SH_CD4) },
                I("Name", EDS_TC1), I("Effect 1", Spd, EDS_TC2), I("Speed", EDS_TC3), I("Duration", EDS_TC4), I("Density", EDS_TC5), I("Size", EDS_TC6),
                I("Effect 2", Da, EDS_TC7), I("GCD", EDS_TC8));
            // At rl = 10, Hasty Glow's Speed pair gives 13.5 against 8.5 and its Light formula
            // gives 11.
            Sp(93, GameText.SpellHastyGlowName, GameText.SpellHastyGlowDescription, DataLoader.spell_icon_hasty_glow, Spd, Li, N, (o, su, u) => new Spell_Hasty_Glow(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Spd, rl => 5.5f + 0.8f * rl, rl => 5.5f + 0.3f * rl), C(Li, rl => 6f + 0.5f * rl) });
            // Creation Shot's Entropy formula, 7.5 - 0.6·rl, gives 1.5 at rl = 10 and goes
            // negative from rl = 13 (-0.3). The Speed formula gives 9 at rl = 10.
            Sp(94, GameText.SpellCreationShotName, GameText.SpellCreationShotDescription, DataLoader.spell_icon_creation_shot, Spd, En, N, (o, su, u) => new Spell_CreationShot(o, su, u), T.Utility, TT.Self, new[] { C(Spd, rl => 5f + 0.4f * rl), C(En, rl => 7.5f - 0.6f * rl) });
            // Both components take Dark. At rl = 10, Growing Demise's formulas give 6 + 5 = 11 and
            // 1 + 0.3 = 1.3.
            Sp(95, GameText.SpellGrowingDemiseName, GameText.SpellGrowingDemiseDescription, DataLoader.spell_icon_growing_demise, Da, Da, N, (o, su, u) => new Spell_Growing_Demise(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Da, rl => 6f + 0.5f * rl), C(Da, rl => 1f + 0.03f * rl) });
            // Danger Zone's Dark formula rises only 0.01 for each level, to 1.25 at rl = 10. Its
            // Light pair gives 15 against 13 at that level.
            Sp(96, GameText.SpellDangerZoneName, GameText.SpellDangerZoneDescription, DataLoader.spell_icon_danger_zone, Da, Li, N, (o, su, u) => new Spell_DangerZone(o, su, u), T.Zone, TT.Ground, new[] { C(Da, rl => 1.15f + 0.01f * rl), C(Li, rl => 10f + 0.5f * rl, rl => 10f + 0.3f * rl) });
            // Reverberation's Entropy formula is exactly rl, written as 1f * rl, so it is 0 at rl
            // = 0. The Dark formula gives 11 at rl = 10.
            Sp(97, GameText.SpellReverberationName, GameText.SpellReverberationDescription, DataLoader.spell_icon_reverberation, Da, En, N, (o, su, u) => new Spell_Reverberation(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Da, rl => 6f + 0.5f * rl), C(En, rl => 1f * rl) });
            // Both of Fairy Flight's components take Light, and two tooltip lines labelled
            // Duration are both tied to Light. Only their accessors, LightningDurationMax and
            // LightningDuration, tell them apart.
            Sp(98, GameText.SpellFairyFlightName, GameText.SpellFairyFlightDescription, DataLoader.spell_icon_fairy_flight, Li, Li, N, GenerateSpell_Fairy_Flight, T.Damage | T.Projectile, TT.Projectile, new[] { C(Li, Fairy_Flight_DamageModMax_Calc, Fairy_Flight_DamageMod_Calc), C(Li, Fairy_Flight_LightningDurationMax_Calc, Fairy_Flight_LightningDuration_Calc) },
                I("Name", Fairy_Flight_SpellName), I("Duration", Li, Fairy_Flight_LightningDurationMax), I("Speed", Fairy_Flight_BulletSpeed),
                I("Duration", Li, Fairy_Flight_LightningDuration), I("Density", Fairy_Flight_BulletDensity), I("Size", Fairy_Flight_BulletSize),
                I("CD", Fairy_Flight_Cooldown), I("GCD", Fairy_Flight_GCD));
            // Wispy Wonder's first Entropy formula grows by BUFFPLACER_BUFF_DURATION for each
            // level; the second grows by 0.03, so at rl = 10 it is 0.75 + 0.3 = 1.05. The Light
            // pair gives 14 against 10.
            Sp(99, GameText.SpellWispyWonderName, GameText.SpellWispyWonderDescription, DataLoader.spell_icon_wispy_wonder, Li, En, N, (o, su, u) => new Spell_WispyWonder(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Li, rl => 7f + 0.7f * rl, rl => 7f + 0.3f * rl), C(En, rl => 0.75f + BUFFPLACER_BUFF_DURATION * rl, rl => 0.75f + 0.03f * rl) });
            // Lottery's only formula is 10·rl: 0 at rl = 0 and 100 at rl = 10. It carries three
            // tags with Instant targetting.
            Sp(100, "Lottery", GameText.SpellLotteryDescription, DataLoader.spell_icon_lottery, En, En, N, (o, su, u) => new Spell_Lottery(o, su, u), T.Buff | T.Debuff | T.Instant, TT.Instant, new[] { C(En, rl => 0f + 10f * rl) });
            // Root is the first triple spell. The two formulas of its third component move in
            // opposite directions: at rl = 10, 5 + 4 = 9 against 5 - 2 = 3. The first two formulas
            // fall, to 0.05 and 2 at that level.
            Sp(101, GameText.SpellRootName, GameText.SpellRootDescription, DataLoader.spell_icon_root, Wa, Wa, Wa, (o, su, u) => new Spell_Root(o, su, u), T.Buff, TT.Self, new[] { C(Wa, rl => 0.2f - (0.015f * rl)), C(Wa, rl => 5f - (0.3f * rl)), C(Wa, rl => 5f + (0.4f * rl), rl => 5f - (0.2f * rl)) });
            // Teleport's three components each return 1 and take Water, Water and Fire, so its
            // default tooltip prints Effect 1 to 3 as 1.
            Sp(102, GameText.SpellTeleportName, GameText.SpellTeleportDescription, DataLoader.spell_icon_teleport, Wa, Wa, Fi, (o, su, u) => new Spell_Teleport(o, su, u), T.Instant, TT.Instant, new[] { C(Wa, One), C(Wa, One), C(Fi, One) });
            // The description is null. Blazing Dash joins Buff and Zone tags with Ground
            // targetting, and all three of its components are constant.
            Sp(103, "Blazing Dash", null, DataLoader.spell_icon_blazing_dash, Wa, Wa, Ai, (o, su, u) => new Spell_BlazingDash(o, su, u), T.Buff | T.Zone, TT.Ground, new[] { C(Wa, One), C(Wa, One), C(Ai, One) });
            // Enrage has two components, both Water, so Earth, the third rune, gets no component.
            // At rl = 10 the formulas give 3.5, and 10 against 9.
            Sp(104, GameText.SpellEnrageName, GameText.SpellEnrageDescription, DataLoader.spell_icon_enrage, Wa, Wa, Ea, (o, su, u) => new Spell_Enrage(o, su, u), T.Buff | T.Debuff, TT.Self, new[] { C(Wa, rl => 1.5f + 0.2f * rl), C(Wa, rl => 5f + 0.5f * rl, rl => 5f + 0.4f * rl) });
            // Clarity has no Shock component. At rl = 10, its Water pair gives 4 against 2 and its
            // second Water formula gives 4.
            Sp(105, GameText.SpellClarityName, GameText.SpellClarityDescription, DataLoader.spell_icon_clarity, Wa, Wa, Sh, (o, su, u) => new Spell_Clarity(o, su, u), T.Utility, TT.Self, new[] { C(Wa, rl => 1f + 0.3f * rl, rl => 1f + 0.1f * rl), C(Wa, rl => 5f - 0.1f * rl) });
            // Total Recall's first formula, 10 - rl, is 0 at rl = 10 and negative beyond it. The
            // second gives 15 - 5 = 10 at that level.
            Sp(106, GameText.SpellTotalRecallName, GameText.SpellTotalRecallDescription, DataLoader.spell_icon_total_recall, Wa, Wa, Mi, (o, su, u) => new Spell_Total_Recall(o, su, u), T.Utility, TT.Self, new[] { C(Wa, rl => 10f - 1f * rl), C(Wa, rl => 15f - 0.5f * rl) });
            // Mindlessness at rl = 10 gives 20, 10 and 20. The first formula rises by 0.5 for each
            // level, while the other two fall by 0.5.
            Sp(107, GameText.SpellMindlessnessName, GameText.SpellMindlessnessDescription, DataLoader.spell_icon_mindlessness, Wa, Wa, Spd, (o, su, u) => new Spell_Mindlessness(o, su, u), T.Buff | T.Debuff, TT.Self, new[] { C(Wa, rl => 15f + 0.5f * rl), C(Wa, rl => 15f - 0.5f * rl), C(Spd, rl => 25f - 0.5f * rl) });
            // Dark Rift has no Dark component. Its Water pair at rl = 10 gives 4 + 10 = 14 against
            // 4 + 4 = 8, and its second formula gives 1.2.
            Sp(108, GameText.SpellDarkRiftName, GameText.SpellDarkRiftDescription, DataLoader.spell_icon_dark_rift, Wa, Wa, Da, (o, su, u) => new Spell_Dark_Rift(o, su, u), T.Buff, TT.Self, new[] { C(Wa, rl => 4f + 1f * rl, rl => 4f + 0.4f * rl), C(Wa, rl => 1.1f + 0.01f * rl) });
            // The Lights entry builds a Spell_Winds_Spite instance. Its five components take
            // Water, Water, Light, Water and Water, and the last two cast rl to float inside the
            // lambda, which changes no result because the float constant already makes the product
            // float. At rl = 10 those two give 15 and 0.65.
            Sp(109, GameText.SpellLightsName, GameText.SpellLightsDescription, DataLoader.spell_icon_lights, Wa, Wa, Li, (o, su, u) => new Spell_Winds_Spite(o, su, u), T.Damage | T.Debuff | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 3f + 0.5f * rl, rl => 3f + 0.2f * rl), C(Wa, rl => 125f - 7f * rl, rl => 125f - 5f * rl), C(Li, rl => 1f + 0.1f * rl, rl => 1f + 0.08f * rl), C(Wa, rl => 10f + 0.5f * ((float)rl)), C(Wa, rl => 0.8f - 0.015f * ((float)rl)) });
            // At rl = 10, Lights Nova gives 6.2, then 0.8 against 0.5, then 2 against 1.8.
            Sp(110, GameText.SpellLightsNovaName, GameText.SpellLightsNovaDescription, DataLoader.spell_icon_lights_nova, Wa, Wa, En, (o, su, u) => new Spell_Lights_Nova(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 3.2f + 0.3f * rl), C(Wa, rl => 0.3f + 0.05f * rl, rl => 0.3f + 0.02f * rl), C(En, rl => 1f + 0.1f * rl, rl => 1f + 0.08f * rl) });
            // At rl = 10, Bubble gives 20 against 15, 0.09 against 0.08, and 9 against 7.
            Sp(111, GameText.SpellBubbleName, GameText.SpellBubbleDescription, DataLoader.spell_icon_bubble, Wa, Fi, Fi, (o, su, u) => new Spell_Bubble(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 10f + 1f * rl, rl => 10f + 0.5f * rl), C(Fi, rl => 0.05f + 0.004f * rl, rl => 0.05f + 0.003f * rl), C(Fi, rl => 4f + 0.5f * rl, rl => 4f + 0.3f * rl) });
            // Telebolt's Air pair differs in base as well as slope: rl = 0 already gives 8 against
            // 6, and rl = 10 gives 16 against 8. Its Fire formula falls to 0.5 at rl = 10.
            Sp(112, GameText.SpellTeleboltName, GameText.SpellTeleboltDescription, DataLoader.spell_icon_telebolt, Wa, Fi, Ai, (o, su, u) => new Spell_Telebolt(o, su, u), T.Damage | T.Beam | T.Instant, TT.Instant, new[] { C(Wa, rl => 6f + 0.8f * rl, rl => 6f + 0.4f * rl), C(Fi, rl => 3f - 0.25f * rl), C(Ai, rl => 8f + 0.8f * rl, rl => 6f + 0.2f * rl) });
            // Hex Blast's Water formula falls to 1 at rl = 10. Its Earth pair gives 19.5 against
            // 14.5 at that level.
            Sp(113, GameText.SpellHexBlastName, GameText.SpellHexBlastDescription, DataLoader.spell_icon_hex_blast, Wa, Fi, Ea, (o, su, u) => new Spell_HexBlast(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 6f - 0.5f * rl), C(Fi, rl => 2f + 0.2f * rl), C(Ea, rl => 7.5f + 1.2f * rl, rl => 7.5f + 0.7f * rl) });
            // Entropic Teleport has two components, Water and Fire, and no Shock component. At rl
            // = 10 it gives 14 against 8, and 0.7.
            Sp(114, GameText.SpellEntropicTeleportName, GameText.SpellEntropicTeleportDescription, DataLoader.spell_icon_entropic_teleport, Wa, Fi, Sh, (o, su, u) => new Spell_EntropicTeleport(o, su, u), T.Buff, TT.Self, new[] { C(Wa, rl => 4f + 1f * rl, rl => 4f + 0.4f * rl), C(Fi, rl => 0.8f - 0.01f * rl) });
            // The description is null. Chaotic Putrefication uses 1 * rl, an integer product
            // turned into float, so its first formula gives 30 at rl = 10. The other formulas give
            // 10 and 60.
            Sp(115, GameText.SpellChaoticPutreficationName, null, DataLoader.spell_icon_chaotic_putrefication, Wa, Fi, Mi, (o, su, u) => new Spell_ChaoticPutrefication(o, su, u), T.Utility, TT.Self, new[] { C(Wa, rl => 20f + 1 * rl), C(Fi, rl => 15f - .5f * rl), C(Mi, rl => 30f + 3 * rl) });
            // Power Pack's formulas come from PowerPack_Calc* and its texts from Spell116_*. The
            // three Effect lines appear in the order 1, 3, 2.
            Sp(116, GameText.SpellPowerPackName, GameText.SpellPowerPackDescription, DataLoader.spell_icon_power_pack, Wa, Fi, Spd, CreateSpell_PowerPack, T.Buff, TT.Self, new[] { C(Wa, PowerPack_Calc0A, PowerPack_Calc0B), C(Fi, PowerPack_Calc1A, PowerPack_Calc1B), C(Spd, PowerPack_Calc2A, PowerPack_Calc2B) },
                I("Name", Spell116_Name), I("Effect 1", Wa, Spell116_Component0), I("Speed", Spell116_BulletSpeed), I("Effect 3", Spd, Spell116_Component2),
                I("Density", Spell116_BulletDensity), I("Size", Spell116_BulletSize), I("CD", Spell116_Cooldown), I("GCD", Spell116_GlobalCooldown),
                I("Effect 2", Fi, Spell116_Component1));
            // Current's texts are getCurrent_*, and its formula pairs are getBulletDuration,
            // getSpawnRate and getDensity. The three components take Water, Fire and Dark.
            Sp(117, GameText.SpellCurrentName, GameText.SpellCurrentDescription, DataLoader.spell_icon_current, Wa, Fi, Da, getCurrent_spell, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, getBulletDuration_Current, getBulletDuration_Current2), C(Fi, getSpawnRate_Current, getSpawnRate_Current2), C(Da, getDensity_Current, getDensity_Current2) },
                I("Name", getCurrent_0_description), I("Effect 2", Fi, getCurrent_component1), I("Speed", getCurrent_bulletSpeed),
                I("Duration", getCurrent_bulletDuration), I("Density", getCurrent_bulletDensity), I("Size", getCurrent_bulletSize),
                I("Effect 1", Wa, getCurrent_component0), I("GCD", getCurrent_globalCD), I("Effect 3", Da, getCurrent_component2));
            // Divine Guidance has no CD line. Effect 1 is listed last, after Effect 3.
            Sp(118, GameText.SpellDivineGuidanceName, GameText.SpellDivineGuidanceDescription, DataLoader.spell_icon_divine_guidance, Wa, Fi, Li, CreateSpell_DivineGuidance, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, DivineGuidance_Calc0A, DivineGuidance_Calc0B), C(Fi, DivineGuidance_Calc1A, DivineGuidance_Calc1B), C(Li, DivineGuidance_Calc2A, DivineGuidance_Calc2B) },
                I("Name", Spell118_Name), I("Damage", Spell118_BulletDamage), I("Speed", Spell118_BulletSpeed), I("Duration", Spell118_BulletDuration),
                I("Density", Spell118_BulletDensity), I("Size", Spell118_BulletSize), I("Effect 2", Fi, Spell118_Component1), I("GCD", Spell118_GlobalCooldown),
                I("Effect 3", Li, Spell118_Component2), I("Effect 1", Wa, Spell118_Component0));
            // Cardinal Transection's Fire and Entropy components are constant One, but the tooltip
            // shows them through getCardinalTransection_component1 and component2 rather than
            // through those constants.
            Sp(119, GameText.SpellCardinalTransectionName, GameText.SpellCardinalTransectionDescription, DataLoader.spell_icon_cardinal_transection, Wa, Fi, En, (o, su, u) => new Spell_CardinalTransection(o, su, u), T.Utility, TT.Self, new[] { C(Wa, getSpawnRate_CardinalTransection, getSpawnRate_CardinalTransection2), C(Fi, One), C(En, One) },
                I("Name", getCardinalTransection_0_description), I("Effect 2", Fi, getCardinalTransection_component1), I("Speed", getCardinalTransection_bulletSpeed),
                I("Duration", getCardinalTransection_bulletDuration), I("Density", getCardinalTransection_bulletDensity), I("Size", getCardinalTransection_bulletSize),
                I("Effect 1", Wa, getCardinalTransection_component0), I("GCD", getCardinalTransection_globalCD), I("Effect 3", En, getCardinalTransection_component2));
            // Diamond Shock uses the Beam tag with Projectile targetting and three constant
            // components, the second and third both Air.
            Sp(120, GameText.SpellDiamondShockName, GameText.SpellDiamondShockDescription, DataLoader.spell_icon_diamond_shock, Wa, Ai, Ai, (o, su, u) => new Spell_Diamond_Shock(o, su, u), T.Damage | T.Beam, TT.Projectile, new[] { C(Wa, One), C(Ai, One), C(Ai, One) });
            // Homeward Bound has no CD line. Its Effect lines run 1, 3, 2.
            Sp(121, GameText.SpellHomewardBoundName, GameText.SpellHomewardBoundDescription, DataLoader.spell_icon_homeward_bound, Wa, Ai, Ea, CreateSpell_HomewardBound, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, HomewardBound_Calc0A, HomewardBound_Calc0B), C(Ai, HomewardBound_Calc1A, HomewardBound_Calc1B), C(Ea, HomewardBound_Calc2A, HomewardBound_Calc2B) },
                I("Name", Spell121_Name), I("Effect 1", Wa, Spell121_Component0), I("Speed", Spell121_BulletSpeed), I("Duration", Spell121_BulletDuration),
                I("Density", Spell121_BulletDensity), I("Effect 3", Ea, Spell121_Component2), I("Effect 2", Ai, Spell121_Component1), I("GCD", Spell121_GlobalCooldown));
            // The description is null. Disembolden has no Shock component; its tooltip adds
            // Cooldown and Bullet Speed lines next to CD-free GCD.
            Sp(122, GameText.SpellDisemboldenName, null, DataLoader.spell_icon_disembolden, Wa, Ai, Sh, getDisembolden_spell, T.Utility, TT.Self, new[] { C(Wa, getRadius_Disembolden, getRadius_Disembolden2), C(Ai, getDuration_Disembolden, getDuration_Disembolden2) },
                I("Name", getDisembolden_0_description), I("Effect 2", Ai, getDisembolden_component1), I("GCD", getDisembolden_globalCD),
                I("Effect 1", Wa, getDisembolden_component0), I("Cooldown", getDisembolden_buffCooldown), I("Bullet Speed", getDisembolden_buffBulletSpeed));
            // Implosion's tooltip is only the name and three Effect lines, so it shows no CD or
            // GCD.
            Sp(123, GameText.SpellImplosionName, GameText.SpellImplosionDescription, DataLoader.spell_icon_implosion, Wa, Ai, Mi, getImplosion_spell, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, getRange_Implosion, getRange_Implosion2), C(Ai, getDistance_Implosion, getDistance_Implosion2), C(Mi, getDuration_Implosion, getDuration_Implosion2) },
                I("Name", getImplosion_0_description), I("Effect 1", Wa, getImplosion_component0), I("Effect 2", Ai, getImplosion_component1),
                I("Effect 3", Mi, getImplosion_component2));
            // Reality Shift lists its Effect lines in the order 3, 2, 1.
            Sp(124, GameText.SpellRealityShiftName, GameText.SpellRealityShiftDescription, DataLoader.spell_icon_reality_shift, Wa, Ai, Spd, getRealityShift_spell, T.Utility, TT.Self, new[] { C(Wa, getMaxSteal_RealityShift, getMaxSteal_RealityShift2), C(Ai, getInterval_RealityShift, getInterval_RealityShift2), C(Spd, getRange_RealityShift, getRange_RealityShift2) },
                I("Name", getRealityShift_0_description), I("Effect 3", Spd, getRealityShift_component2), I("GCD", getRealityShift_globalCD),
                I("Effect 2", Ai, getRealityShift_component1), I("Effect 1", Wa, getRealityShift_component0));
            // Soul Steal has no Dark component, so its two components are Water and Air. Three
            // Damage lines with no rune follow one another and can only be told apart by their
            // accessors.
            Sp(125, GameText.SpellSoulStealName, GameText.SpellSoulStealDescription, DataLoader.spell_icon_soul_steal, Wa, Ai, Da, getSoulSteal_spell, T.Damage | T.Buff | T.Debuff | T.Projectile, TT.Projectile, new[] { C(Wa, getMaxSpawnRate_SoulSteal, getMaxSpawnRate_SoulSteal2), C(Ai, getDensity_SoulSteal, getDensity_SoulSteal2) },
                I("Name", getSoulSteal_0_description), I("Damage", getSoulSteal_baseDamage), I("Speed", getSoulSteal_bulletSpeed),
                I("Duration", getSoulSteal_bulletDuration), I("CD", getSoulSteal_cooldown), I("GCD", getSoulSteal_globalCD),
                I("Damage", getSoulSteal_damage), I("Damage", getSoulSteal_damage2), I("Damage", getSoulSteal_damage3),
                I("Effect 1", Wa, getSoulSteal_component0));
            // Featherweight has a literal name and a null description. It has no Light component.
            Sp(126, "Featherweight", null, DataLoader.spell_icon_featherweight, Wa, Ai, Li, getFeatherweight_spell, T.Buff | T.Debuff, TT.Self, new[] { C(Wa, getMaxSpawnRate_Featherweight, getMaxSpawnRate_Featherweight2), C(Ai, getDensity_Featherweight, getDensity_Featherweight2) },
                I("Name", getFeatherweight_0_description), I("CD", getFeatherweight_cooldown), I("GCD", getFeatherweight_globalCD),
                I("Effect 2", Ai, getFeatherweight_component1), I("Effect 1", Wa, getFeatherweight_component0), I("Density", getFeatherweight_buffDensity),
                I("Buff Duration", getFeatherweight_buffDuration));
            // Consuming Gas uses integer constants, so 60 + 8·rl is computed in int and converted
            // to float on return; rl = 10 gives 140 against 110. The other formulas give 15 and
            // 20.
            Sp(127, GameText.SpellConsumingGasName, GameText.SpellConsumingGasDescription, DataLoader.spell_icon_consuming_gas, Wa, Ai, En, (o, su, u) => new Spell_ConsumingGas(o, su, u), T.Zone, TT.Ground, new[] { C(Wa, rl => 60 + 8 * rl, rl => 60 + 5 * rl), C(Ai, rl => 10 + 0.5f * rl), C(En, rl => 10 + 1 * rl) });
            // Sinister Bonds has four constant components, taking Water, Earth, Earth and Water
            // again.
            Sp(128, GameText.SpellSinisterBondsName, GameText.SpellSinisterBondsDescription, DataLoader.spell_icon_sinister_bonds, Wa, Ea, Ea, (o, su, u) => new Spell_SinisterBonds(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, One), C(Ea, One), C(Ea, One), C(Wa, One) });
            // Eddy Storm's tooltip has two lines labelled Effect 3, both tied to Shock, with
            // separate accessors BAN_TC9 and BAN_TC10.
            Sp(129, GameText.SpellEddyStormName, GameText.SpellEddyStormDescription, DataLoader.spell_icon_eddy_storm, Wa, Ea, Sh, EDS_CS, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, EDS_CD1, EDS_CD2), C(Ea, EDS_CD3, EDS_CD4), C(Sh, EDS_CD5, EDS_CD6) },
                I("Name", BAN_TC1), I("Effect 1", Wa, BAN_TC2), I("Speed", BAN_TC3), I("Duration", BAN_TC4), I("Density", BAN_TC5), I("Size", BAN_TC6),
                I("CD", BAN_TC7), I("GCD", BAN_TC8), I("Effect 3", Sh, BAN_TC9), I("Effect 3", Sh, BAN_TC10));
            // At rl = 10, Striker gives 4.5, then 4.5 against 3.5, then 0.3 - 0.15 = 0.15.
            Sp(130, GameText.SpellStrikerName, GameText.SpellStrikerDescription, DataLoader.spell_icon_striker, Wa, Ea, Mi, (o, su, u) => new Spell_Striker(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 2.5f + 0.2f * rl), C(Ea, rl => 2.5f + 0.2f * rl, rl => 2.5f + 0.1f * rl), C(Mi, rl => 0.3f - 0.015f * rl) });
            // Crowd Crasher's last line is labelled Fireball. Its formulas pair range, pull and
            // duration helpers under the _CrowdCrasher suffix.
            Sp(131, GameText.SpellCrowdCrasherName, GameText.SpellCrowdCrasherDescription, DataLoader.spell_icon_crowd_crasher, Wa, Ea, Spd, spell_CrowdCrasher, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, range_CrowdCrasher, effect_range_CrowdCrasher), C(Ea, _pull_ratio_CrowdCrasher, pull_ratio_CrowdCrasher), C(Spd, minimum_pull_CrowdCrasher, sustained_damage_duration_CrowdCrasher) },
                I("Name", title_CrowdCrasher), I("Damage", v9_CrowdCrasher), I("Speed", v10_CrowdCrasher), I("Duration", v11_CrowdCrasher), I("Density", v12_CrowdCrasher),
                I("Size", v13_CrowdCrasher), I("CD", v4_CrowdCrasher), I("GCD", v5_CrowdCrasher), I("Effect 1", Wa, v6_CrowdCrasher), I("Effect 2", Ea, v3_CrowdCrasher),
                I("Effect 3", Spd, v7_CrowdCrasher), I("Fireball", v8_CrowdCrasher));
            // Holy Path's factory is f_ctrl_spell6Function and its texts are f_ctrl_spell7_*,
            // while index 182 uses f_ctrl_spell5Function. The numbers in these names do not match
            // the index.
            Sp(132, GameText.SpellHolyPathName, GameText.SpellHolyPathDescription, DataLoader.spell_icon_holy_path, Wa, Ea, Da, f_ctrl_spell6Function, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, f_ctrl_fire_damage, f_ctrl_continued_damage), C(Ea, f_ctrl_secondary_duration, f_ctrl_fire_duration), C(Da, f_ctrl_nonequilibrium, f_ctrl_fire_penalty) },
                I("Name", f_ctrl_spell7_nametext), I("Damage", f_ctrl_spell7_damagetext), I("Speed", f_ctrl_spell7_speedtext), I("Duration", f_ctrl_spell7_durationtext),
                I("Density", f_ctrl_spell7_densitytext), I("Size", f_ctrl_spell7_sizetext), I("Duration", Da, f_ctrl_spell7_secondullet_durationtext),
                I("GCD", f_ctrl_spell7_cooldowntext), I("Effect 1", Wa, f_ctrl_spell7_secondbullet_chargeintext), I("Output", Ea, f_ctrl_spell7_outputpercent));
            // Flash Freeze's Effect 1 text is FlashFreeze_Component0Text, but its Effect 2 and 3
            // lines and GCD come from v10, v4 and v3_FlashFreeze.
            Sp(133, GameText.SpellFlashFreezeName, GameText.SpellFlashFreezeDescription, DataLoader.spell_icon_flash_freeze, Wa, Ea, Li, CreateFlashFreeze, T.Utility, TT.Self, new[] { C(Wa, FlashFreeze_Component0, FlashFreeze_Component0Display), C(Ea, FlashFreeze_Component1, FlashFreeze_Component1Display), C(Li, FlashFreeze_Component2, FlashFreeze_Component2Display) },
                I("Name", FlashFreeze_Name), I("Effect 1", Wa, FlashFreeze_Component0Text), I("Effect 2", Ea, v10_FlashFreeze), I("GCD", v3_FlashFreeze), I("Effect 3", Li, v4_FlashFreeze));
            // Powerbolt is tagged Beam, like Spark and the boss Powerbolt entries, and has three
            // constant components.
            Sp(134, GameText.SpellPowerboltName, GameText.SpellPowerboltDescription, DataLoader.spell_icon_powerbolt, Wa, Ea, En, (o, su, u) => new Spell_Powerbolt(o, su, u), T.Damage | T.Beam, TT.Projectile, new[] { C(Wa, One), C(Ea, One), C(En, One) });
            // Drown has two components that take Shock. Its tooltip names come from the LIME_ and
            // DESC_ groups, not from a Drown prefix.
            Sp(135, GameText.SpellDrownName, GameText.SpellDrownDescription, DataLoader.spell_icon_drown, Wa, Sh, Sh, DROWN_GET_SPELL, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, GET_FIELD_DURATION_MIN, GET_FIELD_DURATION_MAX), C(Sh, GET_START_LEAD_TIME, GET_START_LEAD_TIME_SEC), C(Sh, GET_GROWTH_DURATION, GET_GROWTH_DURATION_SEC) },
                I("Name", LIME_GET_SPELL_NAME), I("Speed", DESC_BB_SPEED), I("Duration", DESC_BB_TIME), I("Size", LIME_DESC_BB_SIZE), I("CD", LIME_DESC_COOLDOWN),
                I("GCD", LIME_DESC_GLOBALCOOLDOWN), I("Growth Time", Sh, DESC_GROWTH_TIME), I("Time", Sh, DESC_BUFF_TIME), I("Buff Duration", DESC_DURATION2),
                I("Effect 1", Wa, DESC_KEYSIZE));
            // Magma Pit has no Mind component, only Water and Shock. The Zone Duration line reads
            // its placer duration text.
            Sp(136, GameText.SpellMagmaPitName, GameText.SpellMagmaPitDescription, DataLoader.spell_icon_magma_pit, Wa, Sh, Mi, CreateMagmaPit, T.Zone, TT.Ground, new[] { C(Wa, MagmaPitFormula1, MagmaPitFormula2), C(Sh, MagmaPitFormula3, MagmaPitFormula4) },
                I("Name", MagmaPitNameText), I("Zone Duration", MagmaPitBuffPlacerDurationText), I("Effect 1", Wa, MagmaPitComponent0Text), I("CD", MagmaPitCooldownText),
                I("GCD", MagmaPitGlobalCooldownText), I("Effect 2", Sh, MagmaPitComponent1Text));
            // Blowout has six components, taking Water, Shock and Speed twice over. At rl = 10
            // they give 250, then 3.6, then 22 against 17, then 13 against 11, then 263 against
            // 183, then 0.6 against 0.7.
            Sp(137, GameText.SpellBlowoutName, GameText.SpellBlowoutDescription, DataLoader.spell_icon_blowout, Wa, Sh, Spd, (o, su, u) => new Spell_Radiant_Blast(o, su, u), T.Zone, TT.Ground, new[] { C(Wa, rl => 150f + (10f * rl)), C(Sh, rl => 2.3f + (0.13f * rl)), C(Spd, rl => 12f + (1f * rl), rl => 12f + (0.5f * rl)), C(Wa, rl => 8f + 0.5f * ((float)rl), rl => 8f + 0.3f * ((float)rl)), C(Sh, rl => 133f + 13f * ((float)rl), rl => 133f + 5f * ((float)rl)), C(Spd, rl => 1f - 0.04f * ((float)rl), rl => 1f - 0.03f * ((float)rl)) });
            // Boon Transfusion's third pair is named Mitigation and Density. Its Effect lines come
            // in the order 3, 1, 2.
            Sp(138, GameText.SpellBoonTransfusionName, GameText.SpellBoonTransfusionDescription, DataLoader.spell_icon_boon_transfusion, Wa, Sh, Da, getBoonTransfusion_spell, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, getMaxSpawnRate_BoonTransfusion, getMaxSpawnRate_BoonTransfusion2), C(Sh, getBulletSpeed_BoonTransfusion, getBulletSpeed_BoonTransfusion2), C(Da, getDualMitigation_BoonTransfusion, getDualDensity_BoonTransfusion) },
                I("Name", getBoonTransfusion_0_description), I("Effect 3", Da, getBoonTransfusion_mitigation), I("Effect 1", Wa, getBoonTransfusion_component0),
                I("Effect 2", Sh, getBoonTransfusion_component1), I("GCD", getBoonTransfusion_globalCD));
            // Supernova lists Effect 3 before Effect 1 and Effect 2.
            Sp(139, GameText.SpellSupernovaName, GameText.SpellSupernovaDescription, DataLoader.spell_icon_supernova, Wa, Sh, Li, CreateSupernova, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, Supernova_Component0, Supernova_Component0Display), C(Sh, Supernova_Component1, Supernova_Component1Display), C(Li, Supernova_Component2, Supernova_Component2Display) },
                I("Name", Supernova_Name), I("Effect 3", Li, Supernova_Component2Text), I("Effect 1", Wa, Supernova_Component0Text), I("Effect 2", Sh, Supernova_Component1Text), I("CD", Supernova_CooldownText), I("GCD", Supernova_GlobalCooldownText));
            Sp(140, GameText.SpellForkedLightningName, GameText.SpellForkedLightningDescription, DataLoader.spell_icon_forked_lightning, Wa, Sh, En, (o, su, u) => new Spell_ForkedLightning(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, One), C(Sh, One), C(En, One) });
            // Parasite's third formula adds uber_Misc.Round(0.4·rl) to 6, so at rl = 5 it rounds
            // 2.0. The Mind pair gives 6.5 against 6 at that level.
            Sp(141, GameText.SpellParasiteName, GameText.SpellParasiteDescription, DataLoader.spell_icon_parasite, Wa, Mi, Mi, (o, su, u) => new Spell_Parasite(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 0.4f + 0.03f * rl), C(Mi, rl => 5f + 0.3f * rl, rl => 5f + 0.2f * rl), C(Mi, rl => 6f + uber_Misc.Round(0.4f * rl)) });
            // Curse Transfusion mirrors Boon Transfusion at 138, with the _CurseTransfusion
            // helpers and Speed in place of Dark as its third rune.
            Sp(142, GameText.SpellCurseTransfusionName, GameText.SpellCurseTransfusionDescription, DataLoader.spell_icon_curse_transfusion, Wa, Mi, Spd, getCurseTransfusion_spell, T.Damage | T.Debuff | T.Projectile, TT.Projectile, new[] { C(Wa, getMaxSpawnRate_CurseTransfusion, getMaxSpawnRate_CurseTransfusion2), C(Mi, getBulletSpeed_CurseTransfusion, getBulletSpeed_CurseTransfusion2), C(Spd, getDualMitigation_CurseTransfusion, getDualDensity_CurseTransfusion) },
                I("Name", getCurseTransfusion_0_description), I("Effect 3", Spd, getCurseTransfusion_mitigation), I("Effect 1", Wa, getCurseTransfusion_component0),
                I("Effect 2", Mi, getCurseTransfusion_component1), I("GCD", getCurseTransfusion_globalCD));
            // Tethered Lightning has four components; the fourth takes Water again. At rl = 10:
            // 0.3, then 22 against 13, then 40, then 5.
            Sp(143, GameText.SpellTetheredLightningName, GameText.SpellTetheredLightningDescription, DataLoader.spell_icon_tethered_lightning, Wa, Mi, Da, (o, su, u) => new Spell_TetheredLightning(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 0.5f - 0.02f * rl), C(Mi, rl => 7f + 1.5f * rl, rl => 7f + 0.6f * rl), C(Da, rl => 100f - 6f * rl), C(Wa, rl => 3f + 0.2f * rl) });
            // Wild Forecast has three Damage lines with no rune, then one tied to Water. Its
            // Density line is tied to Mind.
            Sp(144, GameText.SpellWildForecastName, GameText.SpellWildForecastDescription, DataLoader.spell_icon_wild_forecast, Wa, Mi, Li, getWildForecast_spell, T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, getSpawnRate_WildForecast, getMaxSpawnRate_WildForecast), C(Mi, getDensity_WildForecast, getDensity_WildForecast2), C(Li, getBulletDuration_WildForecast, getBulletDuration_WildForecast2) },
                I("Name", getWildForecast_0_description), I("Damage", getWildForecast_0_baseDamage), I("Damage", getWildForecast_0_baseDamage1),
                I("Damage", getWildForecast_0_baseDamage2), I("Damage", Wa, getWildForecast_0_damage), I("CD", getWildForecast_0_cooldown), I("GCD", getWildForecast_0_globalCD),
                I("Density", Mi, getWildForecast_1_density), I("Effect 3", Li, getWildForecast_1_dualMitigation));
            // The two Water formulas of Infernal Core grow at 0.1 and 0.005 for each level, so at
            // rl = 10 they give 1.15 against 0.2. The Mind pair gives 1.75 against 1.5.
            Sp(145, GameText.SpellInfernalCoreName, GameText.SpellInfernalCoreDescription, DataLoader.spell_icon_infernal_core, Wa, Mi, En, (o, su, u) => new Spell_InfernalCore(o, su, u), T.Zone, TT.Ground, new[] { C(Wa, rl => 0.15f + 0.1f * rl, rl => 0.15f + 0.005f * rl), C(Mi, rl => 1.25f + 0.05f * rl, rl => 1.25f + 0.025f * rl), C(En, rl => 0.4f + 0.03f * rl) });
            // Weaken Soul's factory is getSpellStrip_0_spell, and every helper is named
            // SpellStrip. Two Speed lines appear, one tied to Speed and one with no rune.
            Sp(146, GameText.SpellWeakenSoulName, GameText.SpellWeakenSoulDescription, DataLoader.spell_icon_weaken_soul, Wa, Spd, Spd, getSpellStrip_0_spell, T.Utility, TT.Self, new[] { C(Wa, getBuffSpeed_SpellStrip, getBuffSpeed_SpellStrip2), C(Spd, getRange_SpellStrip, getRange_SpellStrip2), C(Spd, getDonorMax_SpellStrip, getDonorMax_SpellStrip2) },
                I("Name", getSpellStrip_0_description), I("Speed", Spd, getSpellStrip_buffSpeed), I("GCD", getSpellStrip_globalCD),
                I("Range", Spd, getSpellStrip_range), I("Effect 1", Wa, getSpellStrip_donorMax), I("Speed", getSpellStrip_debuffSpeed));
            // Power Well has three components, Water, Speed and Dark. Its Zone Duration text reads
            // the placer duration.
            Sp(147, GameText.SpellPowerWellName, GameText.SpellPowerWellDescription, DataLoader.spell_icon_power_well, Wa, Spd, Da, CreatePowerWell, T.Zone, TT.Ground, new[] { C(Wa, PowerWellFormula1, PowerWellFormula2), C(Spd, PowerWellFormula3, PowerWellFormula4), C(Da, PowerWellFormula5, PowerWellFormula6) },
                I("Name", PowerWellNameText), I("Zone Duration", PowerWellBuffPlacerDurationText), I("Effect 1", Wa, PowerWellComponent0Text),
                I("CD", PowerWellCooldownText), I("GCD", PowerWellGlobalCooldownText), I("Effect 2", Spd, PowerWellComponent1Text), I("Effect 3", Da, PowerWellComponent2Text));
            // Ice Trail gets the default tooltip with three constant Effect lines.
            Sp(148, GameText.SpellIceTrailName, GameText.SpellIceTrailDescription, DataLoader.spell_icon_ice_trail, Wa, Spd, Li, (o, su, u) => new Spell_IceTrail(o, su, u), T.Zone, TT.Ground, new[] { C(Wa, One), C(Spd, One), C(Li, One) });
            // Temporal Shift has a literal name and a null description. There is no Entropy
            // component, and the Speed pair is named BurstAmount and BurstDecay.
            Sp(149, "Temporal Shift", null, DataLoader.spell_icon_temporal_shift, Wa, Spd, En, getTemporalShift_spell, T.Utility, TT.Self, new[] { C(Wa, getBurstRange_TemporalShift, getBurstRange_TemporalShift2), C(Spd, getBurstAmount_TemporalShift, getBurstDecay_TemporalShift) },
                I("Name", getTemporalShift_0_description), I("Effect 1", Wa, getTemporalShift_component0), I("GCD", getTemporalShift_globalCD),
                I("Effect 2", Spd, getTemporalShift_component1));
            // At rl = 10, Dark Calling gives 0.3, then 3.2 against 2.2, then 1.0 against 0.7.
            Sp(150, GameText.SpellDarkCallingName, GameText.SpellDarkCallingDescription, DataLoader.spell_icon_dark_calling, Wa, Da, Da, (o, su, u) => new Spell_DarkCalling(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, rl => 0.5f - 0.02f * rl), C(Da, rl => 1.5f + 0.17f * rl, rl => 1.5f + 0.07f * rl), C(Da, rl => 0.5f + 0.05f * rl, rl => 0.5f + 0.02f * rl) });
            // Cull's tooltip shows its components as Knockback lines for Light and Dark and a Crit
            // line for Water, not as Effect lines.
            Sp(151, GameText.SpellCullName, GameText.SpellCullDescription, DataLoader.spell_icon_cull, Wa, Da, Li, GenerateSpell_Cull, T.Buff, TT.Self, new[] { C(Wa, Cull_MaxBarrelActivationCooldown_Calc, Cull_DefaultBarrelActivationCooldown_Calc), C(Da, Cull_MaxTowerRadiusReduct_Calc, Cull_DefaultTowerRadiusReduct_Calc), C(Li, Cull_MaxBarrelAcquisitionTime_Calc, Cull_DefaultBarrelAcquisitionTime_Calc) },
                I("Name", Cull_SpellName), I("Knockback", Li, Cull_MaxBarrelKnockback), I("GCD", Cull_GCD), I("Buff Duration", Cull_BuffDuration),
                I("Crit", Wa, Cull_DebuffCrit), I("Knockback", Da, Cull_BarrelKnockback));
            // Reactive Pillar has four components, with Water repeated fourth, and four Effect
            // lines to match.
            Sp(152, GameText.SpellReactivePillarName, GameText.SpellReactivePillarDescription, DataLoader.spell_icon_reactive_pillar, Wa, Da, En, CreateReactivePillar, T.Zone, TT.Ground, new[] { C(Wa, ReactivePillarFormula1, ReactivePillarFormula2), C(Da, ReactivePillarFormula3, ReactivePillarFormula4), C(En, ReactivePillarFormula5, ReactivePillarFormula6), C(Wa, ReactivePillarFormula7, ReactivePillarFormula8) },
                I("Name", ReactivePillarNameText), I("CD", ReactivePillarCooldownText), I("GCD", ReactivePillarGlobalCooldownText), I("Zone Duration", ReactivePillarBuffPlacerDurationText),
                I("Effect 1", Wa, ReactivePillarComponent0Text), I("Effect 2", Da, ReactivePillarComponent1Text), I("Effect 3", En, ReactivePillarComponent2Text),
                I("Effect 4", Wa, ReactivePillarComponent3Text));
            // Fatal Attraction's second and third components both take Light. Their Effect lines
            // are numbered 2 and 3.
            Sp(153, GameText.SpellFatalAttractionName, GameText.SpellFatalAttractionDescription, DataLoader.spell_icon_fatal_attraction, Wa, Li, Li, spell_FatalAttraction, T.Utility, TT.Self, new[] { C(Wa, homing_range_FatalAttraction, bullet_density_FatalAttraction), C(Li, insect_base_hp_FatalAttraction, insect_duration_FatalAttraction), C(Li, insect_regen_rate_FatalAttraction, insect_potion_boost_FatalAttraction) },
                I("Name", title_FatalAttraction), I("Effect 3", Li, v4_FatalAttraction), I("CD", v1_FatalAttraction), I("GCD", v3_FatalAttraction), I("Effect 2", Li, v0_FatalAttraction),
                I("Effect 1", Wa, v7_FatalAttraction));
            // The description is null. Expansion's Effect 1 reads delegate_contagion_1, from the
            // group index 194 uses, and its Density line is tied to Entropy.
            Sp(154, "Expansion", null, DataLoader.spell_icon_expansion, Wa, Li, En, getExpansion_spell, T.Buff, TT.Self, new[] { C(Wa, getGenesisPerKill_Expansion, getMaximumSteal_Expansion), C(Li, getMaxDensity_Expansion, getMaxDensity_Expansion2), C(En, getMinDensity_Expansion, getMinDensity_Expansion2) },
                I("Name", getExpansion_0_description), I("CD", getExpansion_cooldown), I("GCD", getExpansion_globalCD), I("Effect 2", Li, getExpansion_maxGenesis),
                I("Density", En, getExpansion_maxDensity), I("Effect 1", Wa, delegate_contagion_1));
            // Wish has three constant components, taking Water, Entropy and Entropy.
            Sp(155, GameText.SpellWishName, GameText.SpellWishDescription, DataLoader.spell_icon_wish, Wa, En, En, (o, su, u) => new Spell_Wish(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Wa, One), C(En, One), C(En, One) });
            // Rain names Fire three times but defines two components. Two lines are labelled
            // Effect 1 for Fire, and the factory is ucg_Spell, although the helpers use uck_.
            Sp(156, GameText.SpellRainName, GameText.SpellRainDescription, DataLoader.spell_icon_rain, Fi, Fi, Fi, ucg_Spell, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, uck_Channel_Density, uck_Channel_Size), C(Fi, uck_Missile_Cooldown, uck_Channel_Cooldown) },
                I("Name", uck_Rune_Keyword), I("Effect 1", Fi, uck_Spirit_Channels), I("CD", uck_Missile_Cooldown_Text), I("GCD", uck_GCD),
                I("Effect 1", Fi, uck_Spiritual_Blessing), I("Cooldown", Fi, uck_Channel_Cooldown_Text));
            // Beacon has no Air component. Its two Fire components are shown as Effect 2 then
            // Effect 1.
            Sp(157, GameText.SpellBeaconName, GameText.SpellBeaconDescription, DataLoader.spell_icon_beacon, Fi, Fi, Ai, delegate_beacon_1, T.Damage | T.Projectile | T.Instant, TT.Instant, new[] { C(Fi, delegate_beacon_2, delegate_beacon_3), C(Fi, delegate_beacon_4, delegate_beacon_5) },
                I("Name", delegate_beacon_6), I("Effect 2", Fi, delegate_beacon_7), I("Effect 1", Fi, delegate_beacon_8), I("CD", delegate_beacon_9),
                I("GCD", delegate_beacon_10));
            // Global Current's texts list Effect 1, 3 and 2 for Fire, Earth and Fire.
            Sp(158, GameText.SpellGlobalCurrentName, GameText.SpellGlobalCurrentDescription, DataLoader.spell_icon_global_current, Fi, Fi, Ea, spell_GlobalCurrent, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, spell_cooldown_GlobalCurrent, effect_range_GlobalCurrent), C(Fi, enemy_hp_base_GlobalCurrent, enemy_hp_potion_boost_GlobalCurrent), C(Ea, enemy_sap_energy_multiplier_GlobalCurrent, caster_sap_energy_multiplier_GlobalCurrent) },
                I("Name", title_GlobalCurrent), I("Damage", v1_GlobalCurrent), I("Effect 1", Fi, v0_GlobalCurrent), I("Effect 3", Ea, v2_GlobalCurrent),
                I("Effect 2", Fi, v3_GlobalCurrent));
            // Flash Flame is Instant with no Damage tag, and it is one of the entries given
            // CAST_RANGE at the end.
            Sp(159, GameText.SpellFlashFlameName, GameText.SpellFlashFlameDescription, DataLoader.spell_icon_flash_flame, Fi, Fi, Sh, (o, su, u) => new Spell_FlashFlame(o, su, u), T.Instant, TT.Instant, new[] { C(Fi, One), C(Fi, One), C(Sh, One) });
            // Steam Blast's factory is ucp_Spell, its formulas are ucq_*, and its texts mix
            // ucq_Rune_Keyword with SteamBlast_* names.
            Sp(160, GameText.SpellSteamBlastName, GameText.SpellSteamBlastDescription, DataLoader.spell_icon_steam_blast, Fi, Fi, Mi, ucp_Spell, T.Zone, TT.Ground, new[] { C(Fi, ucq_Channel_Time, ucq_Channel_Time_Per_Stack), C(Fi, ucq_Channel_Size, ucq_Channel_Size_Per_Stack), C(Mi, ucq_Shuriken_Delay, ucq_Shuriken_Delay_Per_Stack) },
                I("Name", ucq_Rune_Keyword), I("Effect 3", Mi, SteamBlastComponent2Text), I("Effect 1", Fi, SteamBlastComponent0Text),
                I("CD", SteamBlastCooldownText), I("GCD", SteamBlastGlobalCooldownText), I("Zone Speed", SteamBlastBuffPlacerMoveSpeedText),
                I("Effect 2", Fi, SteamBlastComponent1Text));
            // Paralyze has no Speed component. It lists two Fire Effect lines and a GCD.
            Sp(161, GameText.SpellParalyzeName, GameText.SpellParalyzeDescription, DataLoader.spell_icon_paralyze, Fi, Fi, Spd, delegate_paralyze_1, T.Utility, TT.Self, new[] { C(Fi, delegate_paralyze_2, delegate_paralyze_3), C(Fi, delegate_paralyze_4, delegate_paralyze_5) },
                I("Name", delegate_paralyze_6), I("Effect 1", Fi, delegate_paralyze_7), I("GCD", delegate_paralyze_8), I("Effect 2", Fi, delegate_paralyze_9));
            // Time Bubble joins Zone and Instant tags. Its tooltip has Zone Duration and Zone Size
            // lines.
            Sp(162, GameText.SpellTimeBubbleName, GameText.SpellTimeBubbleDescription, DataLoader.spell_icon_time_bubble, Fi, Fi, Da, CreateTimeBubble, T.Zone | T.Instant, TT.Instant, new[] { C(Fi, Spell162Formula1, Spell162Formula2), C(Fi, Spell162Formula3, Spell162Formula4), C(Da, Spell162Formula5, Spell162Formula6) },
                I("Name", Spell162NameText), I("Effect 2", Fi, Spell162Component1Text), I("GCD", Spell162GlobalCooldownText),
                I("Zone Duration", Spell162BuffPlacerDurationText), I("Zone Size", Spell162BuffPlacerSizeText), I("Effect 3", Da, Spell162Component2Text),
                I("Effect 1", Fi, Spell162Component0Text));
            // At rl = 10, Delay Decay gives 16 against 12, then 1, then 0.3.
            Sp(163, GameText.SpellDelayDecayName, GameText.SpellDelayDecayDescription, DataLoader.spell_icon_delay_decay, Fi, Fi, Li, (o, su, u) => new Spell_DelayDecay(o, su, u), T.Utility, TT.Self, new[] { C(Fi, rl => 8f + 0.8f * rl, rl => 8f + 0.4f * rl), C(Fi, rl => 5f - 0.4f * rl), C(Li, rl => 0.6f - 0.03f * rl) });
            // Quake has three constant components, and the default tooltip prints each as 1.
            Sp(164, GameText.SpellQuakeName, GameText.SpellQuakeDescription, DataLoader.spell_icon_quake, Fi, Fi, En, (o, su, u) => new Spell_Quake(o, su, u), T.Utility, TT.Self, new[] { C(Fi, One), C(Fi, One), C(En, One) });
            // Wind Aura's factory and helpers carry the _PrimalQuake suffix, not a Wind Aura name.
            Sp(165, GameText.SpellWindAuraName, GameText.SpellWindAuraDescription, DataLoader.spell_icon_wind_aura, Fi, Ai, Ai, spell_PrimalQuake, T.Utility, TT.Self, new[] { C(Fi, force_PrimalQuake, distortion_depth_PrimalQuake), C(Ai, distortion_width_PrimalQuake, distortion_height_PrimalQuake), C(Ai, enemy_hp_base_PrimalQuake, enemy_hp_potion_boost_PrimalQuake) },
                I("Name", title_PrimalQuake), I("Effect 3", Ai, v6_PrimalQuake), I("CD", v1_PrimalQuake), I("GCD", v3_PrimalQuake),
                I("Effect 2", Ai, v4_PrimalQuake), I("Effect 1", Fi, v7_PrimalQuake));
            // Particle Spray is tagged Damage, Buff and Projectile. Buff entry 224 receives
            // ParticleSpray_OnBuff in DefaultBuffs.
            Sp(166, GameText.SpellParticleSprayName, GameText.SpellParticleSprayDescription, DataLoader.spell_icon_particle_spray, Fi, Ai, Ea, CreateParticleSpray, T.Damage | T.Buff | T.Projectile, TT.Projectile, new[] { C(Fi, ParticleSpray_Component0, ParticleSpray_Component0Display), C(Ai, ParticleSpray_Component1, ParticleSpray_Component1Display), C(Ea, ParticleSpray_Component2, ParticleSpray_Component2Display) },
                I("Name", ParticleSpray_Name), I("Damage", ParticleSpray_DamageText), I("Speed", ParticleSpray_BulletSpeedText), I("Effect 2", Ai, ParticleSpray_Component1Text), I("Density", ParticleSpray_DensityText), I("Effect 3", Ea, ParticleSpray_Component2Text), I("CD", ParticleSpray_CooldownText), I("GCD", ParticleSpray_GlobalCooldownText),
                I("Effect 1", Fi, ParticleSpray_Component0Text));
            // Mad Lightning has three constant components.
            Sp(167, GameText.SpellMadLightningName, GameText.SpellMadLightningDescription, DataLoader.spell_icon_mad_lightning, Fi, Ai, Sh, (o, su, u) => new Spell_MadLightning(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, One), C(Ai, One), C(Sh, One) });
            // Mind Sap uses the MS_CD* formulas and the TF_TC* texts, while index 235 uses the
            // TF_CD* formulas. These are more prefix groups that do not follow their spell.
            Sp(168, GameText.SpellMindSapName, GameText.SpellMindSapDescription, DataLoader.spell_icon_mind_sap, Fi, Ai, Mi, MS_CS, T.Utility, TT.Self, new[] { C(Fi, MS_CD1, MS_CD2), C(Ai, MS_CD3, MS_CD4), C(Mi, MS_CD5, MS_CD6) },
                I("Name", TF_TC1), I("Effect 2", Ai, TF_TC2), I("GCD", TF_TC3), I("Effect 1", Fi, TF_TC4), I("Effect 3", Mi, TF_TC5));
            // Volatile Storm has no Speed component. Its helpers are numbered
            // delegate_volatile_storm_1 to 11.
            Sp(169, GameText.SpellVolatileStormName, GameText.SpellVolatileStormDescription, DataLoader.spell_icon_volatile_storm, Fi, Ai, Spd, delegate_volatile_storm_1, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, delegate_volatile_storm_2, delegate_volatile_storm_3), C(Ai, delegate_volatile_storm_4, delegate_volatile_storm_5) },
                I("Name", delegate_volatile_storm_6), I("Damage", delegate_volatile_storm_7), I("Effect 1", Fi, delegate_volatile_storm_8),
                I("CD", delegate_volatile_storm_9), I("GCD", delegate_volatile_storm_10), I("Effect 2", Ai, delegate_volatile_storm_11));
            Sp(170, GameText.SpellRepulsionName, GameText.SpellRepulsionDescription, DataLoader.spell_icon_repulsion, Fi, Ai, Da, spell_Repulsion, T.Utility, TT.Self, new[] { C(Fi, range_Repulsion, effect_range_Repulsion), C(Ai, repulsion_duration_Repulsion, enemy_repulsion_duration_Repulsion), C(Da, enemy_hp_base_Repulsion, enemy_hp_potion_boost_Repulsion) },
                I("Name", title_Repulsion), I("Effect 3", Da, v3_Repulsion), I("CD", v1_Repulsion), I("GCD", v2_Repulsion), I("Effect 2", Ai, v4_Repulsion), I("Effect 1", Fi, v0_Repulsion));
            // Gust uses the _PrimalTempest helpers.
            Sp(171, GameText.SpellGustName, GameText.SpellGustDescription, DataLoader.spell_icon_gust, Fi, Ai, Li, spell_PrimalTempest, T.Utility, TT.Self, new[] { C(Fi, range_PrimalTempest, effect_range_PrimalTempest), C(Ai, force_PrimalTempest, distortion_depth_PrimalTempest), C(Li, distortion_width_PrimalTempest, distortion_height_PrimalTempest) },
                I("Name", title_PrimalTempest), I("CD", v1_PrimalTempest), I("GCD", v3_PrimalTempest), I("Effect 2", Ai, v8_PrimalTempest), I("Effect 1", Fi, v7_PrimalTempest),
                I("Effect 3", Li, v6_PrimalTempest));
            // The description is null. Unstable Gust's Entropy pair at rl = 10 gives 1.4 - 1 = 0.4
            // against 1.4 - 0.6 = 0.8.
            Sp(172, "Unstable Gust", null, DataLoader.spell_icon_unstable_gust, Fi, Ai, En, (o, su, u) => new Spell_UnstableGust(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, rl => 7f + 0.5f * rl), C(Ai, rl => 0.5f - 0.02f * rl), C(En, rl => 1.4f - 0.1f * rl, rl => 1.4f - 0.06f * rl) });
            // At rl = 10, Chain Burst gives 3.5, then 7.5 against 3.5, then 0.18.
            Sp(173, GameText.SpellChainBurstName, GameText.SpellChainBurstDescription, DataLoader.spell_icon_chain_burst, Fi, Ea, Ea, (o, su, u) => new Spell_ChainBurst(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, rl => 2.5f + 0.1f * rl), C(Ea, rl => 2.5f + 0.5f * rl, rl => 2.5f + 0.1f * rl), C(Ea, rl => 0.3f - 0.012f * rl) });
            // Prismatic Devil names three runes but defines one component, taking Fire. Its Stacks
            // line is tied to Fire.
            Sp(174, GameText.SpellPrismaticDevilName, GameText.SpellPrismaticDevilDescription, DataLoader.spell_icon_prismatic_devil, Fi, Ea, Sh, uci_Spell, T.Damage | T.Buff | T.Projectile, TT.Projectile, new[] { C(Fi, ucg_Rain_Efficiency, ucg_Hitbox_Fraction) },
                I("Name", ucg_Rune_Keyword), I("Damage", uci_Blade_Damage), I("Speed", uci_Blade_Speed), I("Duration", uci_Blade_Duration),
                I("Density", uci_Blade_Density), I("Size", uci_Blade_Size), I("CD", uci_Blade_Cooldown), I("GCD", ucg_GCD), I("Stacks", Fi, ucg_Stacks));
            // Prismatic Spray has six components, taking Fire, Earth and Mind twice, and its
            // helpers run from delegate_prismatic_spray_2 to 13.
            Sp(175, GameText.SpellPrismaticSprayName, GameText.SpellPrismaticSprayDescription, DataLoader.spell_icon_prismatic_spray, Fi, Ea, Mi, delegate_prismatic_spray_1, T.Damage | T.Buff | T.Debuff | T.Projectile, TT.Projectile, new[] { C(Fi, delegate_prismatic_spray_2, delegate_prismatic_spray_3), C(Ea, delegate_prismatic_spray_4, delegate_prismatic_spray_5), C(Mi, delegate_prismatic_spray_6, delegate_prismatic_spray_7), C(Fi, delegate_prismatic_spray_8, delegate_prismatic_spray_9), C(Ea, delegate_prismatic_spray_10, delegate_prismatic_spray_11), C(Mi, delegate_prismatic_spray_12, delegate_prismatic_spray_13) },
                I("Name", delegate_prismatic_spray_14), I("Effect 3", Mi, delegate_prismatic_spray_15), I("Speed", delegate_prismatic_spray_16),
                I("Duration", delegate_prismatic_spray_17), I("Density", delegate_prismatic_spray_18), I("Size", delegate_prismatic_spray_19),
                I("Effect 2", Ea, delegate_prismatic_spray_20), I("GCD", delegate_prismatic_spray_21), I("Effect 1", Fi, delegate_prismatic_spray_22));
            // Starstream defines three components but only three accessors (Name, Effect 1 and
            // Speed), so its tooltip has no Effect 2, Effect 3, CD or GCD lines.
            Sp(176, GameText.SpellStarstreamName, GameText.SpellStarstreamDescription, DataLoader.spell_icon_starstream, Fi, Ea, Spd, CreateStarstream, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, Starstream_Component0, Starstream_Component0Display), C(Ea, Starstream_Component1, Starstream_Component1Display), C(Spd, Starstream_Component2, Starstream_Component2Display) },
                I("Name", Starstream_Name), I("Effect 1", Fi, Starstream_Component0Text), I("Speed", Starstream_BulletSpeedText));
            // Aqua Devils' factory is ucf_Spell and its helpers are uci_*, while index 198 uses
            // uce_Spell with ucf_*.
            Sp(177, GameText.SpellAquaDevilsName, GameText.SpellAquaDevilsDescription, DataLoader.spell_icon_aqua_devils, Fi, Ea, Da, ucf_Spell, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, uci_Lens_Focus, uci_Expanded_Lens_Size), C(Ea, uci_Hardened_Layering, uci_Hardened_Layering_Cap), C(Da, uci_Laser_Extension, uci_Laser_Width) },
                I("Name", uci_Rune_Keyword), I("Effect 1", Fi, uci_Strengthened_Hold), I("Size", Da, uci_Expanded_Lens_Size_Text), I("Density", uci_Lens_Density),
                I("Size", uci_Lens_Size), I("CD", uci_Lens_Cooldown), I("GCD", uci_GCD), I("Duration", Ea, uci_Hold_Duration));
            // At rl = 10, Magma Lazer gives 1.3 against 0.85, then 14.5 against 13, then 170
            // against 130.
            Sp(178, GameText.SpellMagmaLazerName, GameText.SpellMagmaLazerDescription, DataLoader.spell_icon_magma_lazer, Fi, Ea, Li, (o, su, u) => new Spell_MagmaLazer(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, rl => .5f + .08f * rl, rl => .5f + .035f * rl), C(Ea, rl => 6.5f + .8f * rl, rl => 6.5f + .65f * rl), C(Li, rl => 100f + 7f * rl, rl => 100f + 3f * rl) });
            // Burst Dash's Effect lines run 1, 3, 2.
            Sp(179, GameText.SpellBurstDashName, GameText.SpellBurstDashDescription, DataLoader.spell_icon_burst_dash, Fi, Ea, En, CreateBurstDash, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, BurstDash_Component0, BurstDash_Component0Display), C(Ea, BurstDash_Component1, BurstDash_Component1Display), C(En, BurstDash_Component2, BurstDash_Component2Display) },
                I("Name", BurstDash_Name), I("Effect 1", Fi, BurstDash_Component0Text), I("Speed", BurstDash_BulletSpeedText), I("Duration", BurstDash_DurationText), I("Effect 3", En, BurstDash_Component2Text), I("Effect 2", Ea, BurstDash_Component1Text), I("CD", BurstDash_CooldownText), I("GCD", BurstDash_GlobalCooldownText));
            // Air Field has two Shock components. Its Buff Duration line is v4_AirField.
            Sp(180, GameText.SpellAirFieldName, GameText.SpellAirFieldDescription, DataLoader.spell_icon_air_field, Fi, Sh, Sh, spell_AirField, T.Zone, TT.Ground, new[] { C(Fi, range_AirField, effect_range_AirField), C(Sh, caster_gravity_mod_AirField, enemy_gravity_mod_AirField), C(Sh, spell_cooldown_AirField, effect_range_bonus_AirField) },
                I("Name", title_AirField), I("CD", v1_AirField), I("GCD", v6_AirField), I("Effect 1", Fi, v0_AirField),
                I("Effect 2", Sh, v3_AirField), I("Buff Duration", v4_AirField), I("Effect 3", Sh, v2_AirField));
            // Force Pulse's factory is EARTH_GET_SPELL and its helpers are SPELL4_*. The Cooldown
            // line is tied to Shock.
            Sp(181, GameText.SpellForcePulseName, GameText.SpellForcePulseDescription, DataLoader.spell_icon_force_pulse, Fi, Sh, Mi, EARTH_GET_SPELL, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, SPELL4_GET_DISTANCE, SPELL4_GET_RADIUS), C(Sh, SPELL4_GET_LEFT_ANGLE, SPELL4_GET_RIGHT_ANGLE), C(Mi, SPELL4_GET_RATE, SPELL4_GET_RATE_BURST) },
                I("Name", SPELL4_GET_SPELL_NAME), I("Damage", SPELL4_DESC_PRIM_STATE), I("Speed", SPELL4_DESC_SEC_DIST), I("Duration", SPELL4_DESC_SEC_TIME),
                I("Density", SPELL4_DESC_SEC_ATTRACTION), I("Size", SPELL4_DESC_SEC_SIZE), I("Cooldown", Sh, SPELL4_DESC_COOLDOWN), I("GCD", SPELL4_DESC_GLOBALCOOLDOWN),
                I("Rate", Fi, SPELL4_DESC_RATE), I("Buff Duration", SPELL4_DESC_RATE_BURST), I("Duration", Mi, SPELL4_DESC_DURATION));
            // Wandering Flames defines two components for three runes, so Speed has none.
            Sp(182, GameText.SpellWanderingFlamesName, GameText.SpellWanderingFlamesDescription, DataLoader.spell_icon_wandering_flames, Fi, Sh, Spd, f_ctrl_spell5Function, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, f_ctrl_speed3, f_ctrl_duration3), C(Sh, f_ctrl_size2, f_ctrl_size3) },
                I("Name", f_ctrl_spell6_nametext), I("DoT Damage", f_ctrl_continued_mods), I("Damage", Sh, f_ctrl_spell6_damagetext),
                I("Effect 1", Fi, f_ctrl_spell6_chargeintext), I("CD", f_ctrl_spell6_cooldowntext), I("GCD", f_ctrl_spell6_globalcooldowntext));
            // Scarlet Salvo is Instant and gets CAST_RANGE in the closing loop.
            Sp(183, GameText.SpellScarletSalvoName, GameText.SpellScarletSalvoDescription, DataLoader.spell_icon_scarlet_salvo, Fi, Sh, Da, CreateScarletSalvo, T.Damage | T.Projectile | T.Instant, TT.Instant, new[] { C(Fi, ScarletSalvo_Component0, ScarletSalvo_Component0Display), C(Sh, ScarletSalvo_Component1, ScarletSalvo_Component1Display), C(Da, ScarletSalvo_Component2, ScarletSalvo_Component2Display) },
                I("Name", ScarletSalvo_Name), I("Effect 2", Sh, ScarletSalvo_Component1Text), I("Effect 1", Fi, ScarletSalvo_Component0Text), I("Duration", ScarletSalvo_DurationText), I("Size", ScarletSalvo_BulletSizeText), I("CD", ScarletSalvo_CooldownText), I("GCD", ScarletSalvo_GlobalCooldownText), I("Effect 3", Da, ScarletSalvo_Component2Text));
            // Stone Devils' helpers are numbered delegate_stone_devils_1 to 14.
            Sp(184, GameText.SpellStoneDevilsName, GameText.SpellStoneDevilsDescription, DataLoader.spell_icon_stone_devils, Fi, Sh, Li, delegate_stone_devils_1, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, delegate_stone_devils_2, delegate_stone_devils_3), C(Sh, delegate_stone_devils_4, delegate_stone_devils_5), C(Li, delegate_stone_devils_6, delegate_stone_devils_7) },
                I("Name", delegate_stone_devils_8), I("Effect 1", Fi, delegate_stone_devils_9), I("Duration", delegate_stone_devils_10),
                I("Effect 2", Sh, delegate_stone_devils_11), I("Size", delegate_stone_devils_12), I("Effect 3", Li, delegate_stone_devils_13),
                I("GCD", delegate_stone_devils_14));
            // Eminating Heat builds a Spell_Caltrops instance. Its Shock formula, 0.4 - 0.04·rl,
            // reaches 0 at rl = 10; the Entropy formula gives 10 there.
            Sp(185, GameText.SpellEminatingHeatName, GameText.SpellEminatingHeatDescription, DataLoader.spell_icon_eminating_heat, Fi, Sh, En, (o, su, u) => new Spell_Caltrops(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, rl => (5 + (.5f * rl))), C(Sh, rl => (.4f - (.04f * rl))), C(En, rl => (15 - (.5f * rl))) });
            // Electrified Earth Ball's factory is SEC_GET_SPELL and its names come from the EARTH_
            // and DESC_ groups. Two Duration lines differ by rune.
            Sp(186, GameText.SpellElectrifiedEarthBallName, GameText.SpellElectrifiedEarthBallDescription, DataLoader.spell_icon_electrified_earth_ball, Fi, Mi, Mi, SEC_GET_SPELL, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, GET_SPEED, GET_INTERP_SPEED), C(Mi, GET_MAX_HEALTH, GET_HEALTH_PER_FRIENDLY), C(Mi, GET_MAX_RADIUS, GET_MAX_SIGHT) },
                I("Name", EARTH_GET_SPELL_NAME), I("Duration", Mi, EARTH_DESC_DURATION), I("Cooldown", Mi, EARTH_DESC_COOLDOWN), I("Duration", DESC_BB_FORMATION_TIME),
                I("Density", DESC_BB_ATTRACTION), I("Size", DESC_BB_SIZE), I("CD", DESC_SPELL_COOLDOWN), I("GCD", DESC_GLOBALCOOLDOWN), I("Size", Fi, DESC_BASE_SIZE));
            // At rl = 10, Dark Scythe gives 12, then 14 against 11, then 16 against 11.
            Sp(187, GameText.SpellDarkScytheName, GameText.SpellDarkScytheDescription, DataLoader.spell_icon_dark_scythe, Fi, Mi, Spd, (o, su, u) => new Spell_DarkScythe(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, rl => 6f + 0.6f * rl), C(Mi, rl => 8f + 0.6f * rl, rl => 8f + 0.3f * rl), C(Spd, rl => 8f + 0.8f * rl, rl => 8f + 0.3f * rl) });
            // Shadow Vortex uses delegate_shadow_vortex_1 to 7, 11 and 12. Numbers 8 to 10 are
            // passed to Vacuum at 69.
            Sp(188, GameText.SpellShadowVortexName, GameText.SpellShadowVortexDescription, DataLoader.spell_icon_shadow_vortex, Fi, Mi, Da, delegate_shadow_vortex_1, T.Zone, TT.Ground, new[] { C(Fi, delegate_shadow_vortex_2, delegate_shadow_vortex_3), C(Mi, delegate_shadow_vortex_4, delegate_shadow_vortex_5) },
                I("Name", delegate_shadow_vortex_6), I("Zone Duration", delegate_shadow_vortex_7), I("Effect 1", Fi, delegate_shadow_vortex_11),
                I("Effect 2", Mi, delegate_shadow_vortex_12));
            // Molten Lake joins Zone and Instant tags. At rl = 10 it gives 4 against 3, then 8,
            // then 10 against 7.5.
            Sp(189, GameText.SpellMoltenLakeName, GameText.SpellMoltenLakeDescription, DataLoader.spell_icon_molten_lake, Fi, Mi, Li, (o, su, u) => new Spell_MoltenLake(o, su, u), T.Zone | T.Instant, TT.Instant, new[] { C(Fi, rl => 2 + 0.2f * rl, rl => 2 + 0.1f * rl), C(Mi, rl => 5 + 0.3f * rl), C(Li, rl => 5 + 0.5f * rl, rl => 5 + 0.25f * rl) });
            // Brittle Boulder shows two Effect 1 lines for Fire, from Component0Text and
            // Component0Text2.
            Sp(190, GameText.SpellBrittleBoulderName, GameText.SpellBrittleBoulderDescription, DataLoader.spell_icon_brittle_boulder, Fi, Mi, En, CreateBrittleBoulder, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, BrittleBoulder_Component0, BrittleBoulder_Component0Display), C(Mi, BrittleBoulder_Component1, BrittleBoulder_Component1Display), C(En, BrittleBoulder_Component2, BrittleBoulder_Component2Display) },
                I("Name", BrittleBoulder_Name), I("Effect 1", Fi, BrittleBoulder_Component0Text), I("Speed", BrittleBoulder_BulletSpeedText), I("Effect 2", Mi, BrittleBoulder_Component1Text), I("Effect 1", Fi, BrittleBoulder_Component0Text2), I("Size", BrittleBoulder_BulletSizeText), I("CD", BrittleBoulder_CooldownText), I("GCD", BrittleBoulder_GlobalCooldownText),
                I("Effect 3", En, BrittleBoulder_Component2Text));
            // Flash Chill has four constant components, taking Fire, Speed, Speed and Fire.
            Sp(191, GameText.SpellFlashChillName, GameText.SpellFlashChillDescription, DataLoader.spell_icon_flash_chill, Fi, Spd, Spd, (o, su, u) => new Spell_FlashChill(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, One), C(Spd, One), C(Spd, One), C(Fi, One) });
            // Light Sphere uses the LS_CD* formulas and the SH_TC* texts, while index 229 shows
            // the LS_TC* texts.
            Sp(192, GameText.SpellLightSphereName, GameText.SpellLightSphereDescription, DataLoader.spell_icon_light_sphere, Fi, Spd, Da, LS_CS, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, LS_CD1, LS_CD2), C(Spd, LS_CD3, LS_CD4), C(Da, LS_CD5, LS_CD6) },
                I("Name", SH_TC1), I("Effect 1", Fi, SH_TC2), I("Effect 3", Da, SH_TC3), I("Duration", SH_TC4), I("Effect 2", Spd, SH_TC5), I("CD", SH_TC6),
                I("GCD", SH_TC7));
            // At rl = 10, Static Arrow gives 7 against 5.5, then 0.7, then 1.2.
            Sp(193, GameText.SpellStaticArrowName, GameText.SpellStaticArrowDescription, DataLoader.spell_icon_static_arrow, Fi, Spd, Li, (o, su, u) => new Spell_StaticArrow(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, rl => 4f + (0.3f * rl), rl => 4f + (0.15f * rl)), C(Spd, rl => 1f - (0.03f * rl)), C(Li, rl => 1.1f + (0.01f * rl)) });
            // Contagion uses delegate_contagion_2 to 14; delegate_contagion_1 goes to index 154.
            Sp(194, GameText.SpellContagionName, GameText.SpellContagionDescription, DataLoader.spell_icon_contagion, Fi, Spd, En, delegate_contagion_2, T.Buff, TT.Self, new[] { C(Fi, delegate_contagion_3, delegate_contagion_4), C(Spd, delegate_contagion_5, delegate_contagion_6), C(En, delegate_contagion_7, delegate_contagion_8) },
                I("Name", delegate_contagion_9), I("Effect 2", Spd, delegate_contagion_10), I("GCD", delegate_contagion_11), I("Effect 3", En, delegate_contagion_12),
                I("Buff Duration", delegate_contagion_13), I("Effect 1", Fi, delegate_contagion_14));
            // Mega Pressure's helpers run from delegate_mega_pressure_1 to 14.
            Sp(195, GameText.SpellMegaPressureName, GameText.SpellMegaPressureDescription, DataLoader.spell_icon_mega_pressure, Fi, Da, Da, delegate_mega_pressure_1, T.Zone, TT.Ground, new[] { C(Fi, delegate_mega_pressure_2, delegate_mega_pressure_3), C(Da, delegate_mega_pressure_4, delegate_mega_pressure_5), C(Da, delegate_mega_pressure_6, delegate_mega_pressure_7) },
                I("Name", delegate_mega_pressure_8), I("Zone Duration", delegate_mega_pressure_9), I("CD", delegate_mega_pressure_10),
                I("GCD", delegate_mega_pressure_11), I("Effect 3", Da, delegate_mega_pressure_12), I("Effect 1", Fi, delegate_mega_pressure_13),
                I("Effect 2", Da, delegate_mega_pressure_14));
            // Ice Storm has four constant components, with Fire repeated fourth.
            Sp(196, GameText.SpellIceStormName, GameText.SpellIceStormDescription, DataLoader.spell_icon_ice_storm, Fi, Da, Li, (o, su, u) => new Spell_IceStorm(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, One), C(Da, One), C(Li, One), C(Fi, One) });
            // Wind Beam's Fire pair uses whole-number slopes, so rl = 10 gives 1600 against 1200.
            // The other formulas give 15 against 12, and 10.5.
            Sp(197, GameText.SpellWindBeamName, GameText.SpellWindBeamDescription, DataLoader.spell_icon_wind_beam, Fi, Da, En, (o, su, u) => new Spell_WindBeam(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, rl => 800f + 80 * rl, rl => 800f + 40 * rl), C(Da, rl => 8f + .7f * rl, rl => 8f + .4f * rl), C(En, rl => 5.5f + .5f * rl) });
            // Mystic Devil's last line is labelled Devils. Two Damage lines are tied to Light.
            Sp(198, GameText.SpellMysticDevilName, GameText.SpellMysticDevilDescription, DataLoader.spell_icon_mystic_devil, Fi, Li, Li, uce_Spell, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, ucf_Hydro_Pressure, ucf_Aqua_Cooldown), C(Li, ucf_Unleashed_Pressure, ucf_Unleash_Cooldown), C(Li, ucf_Aqua_Focus, ucf_Focus_Damage) },
                I("Name", ucf_Rune_Keyword), I("Damage", ucf_Aqua_Missile_Damage), I("Damage", Li, ucf_Focus_Minion_Damage), I("Damage", Li, ucf_Focus_Damage_Text),
                I("Size", ucf_Aqua_Missile_Size), I("Effect 1", Fi, ucf_Hydro_Pressure_Text), I("GCD", ucf_GCD), I("Devils", ucf_Devils));
            Sp(199, GameText.SpellSingularityName, GameText.SpellSingularityDescription, DataLoader.spell_icon_singularity, Fi, Li, En, spell_Singularity, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, range_Singularity, effect_range_Singularity), C(Li, singularity_duration_Singularity, duration_Singularity), C(En, sustained_damage_duration_Singularity, attract_range_Singularity), C(Fi, distortion_size_Singularity, force_Singularity) },
                I("Name", title_Singularity), I("Effect 1", Fi, v0_Singularity), I("CD", v1_Singularity), I("GCD", v2_Singularity), I("Effect 3", En, v6_Singularity),
                I("Effect 4", Fi, v7_Singularity), I("Effect 2", Li, v3_Singularity));
            // Shadow Gate has four components, and its tooltip ends with Buff Duration and Effect
            // lines.
            Sp(200, GameText.SpellShadowGateName, GameText.SpellShadowGateDescription, DataLoader.spell_icon_shadow_gate, Fi, En, En, CreateShadowGate, T.Damage | T.Projectile, TT.Projectile, new[] { C(Fi, ShadowGate_Component0, ShadowGate_Component0Display), C(En, ShadowGate_Component1, ShadowGate_Component1Display), C(En, ShadowGate_Component2, ShadowGate_Component2Display), C(Fi, ShadowGate_Component3, ShadowGate_Component3Display) },
                I("Name", ShadowGate_Name), I("Effect 2", En, ShadowGate_Component1Text), I("Effect 1", Fi, ShadowGate_Component0Text), I("Density", ShadowGate_DensityText), I("Effect 4", Fi, ShadowGate_Component3Text), I("Size", ShadowGate_BulletSizeText), I("Effect 3", En, ShadowGate_Component2Text),
                I("GCD", ShadowGate_GlobalCooldownText), I("Buff Duration", ShadowGate_BuffDurationText), I("Effect", ShadowGate_EffectText));
            // Red Lightning names Air three times, and each of its three components has its own
            // pair of helpers.
            Sp(201, GameText.SpellRedLightningName, GameText.SpellRedLightningDescription, DataLoader.spell_icon_red_lightning, Ai, Ai, Ai, delegate_red_lightning_1, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, delegate_red_lightning_2, delegate_red_lightning_3), C(Ai, delegate_red_lightning_4, delegate_red_lightning_5), C(Ai, delegate_red_lightning_6, delegate_red_lightning_7) },
                I("Name", delegate_red_lightning_8), I("Effect 2", Ai, delegate_red_lightning_9), I("Effect 1", Ai, delegate_red_lightning_10),
                I("CD", delegate_red_lightning_11), I("GCD", delegate_red_lightning_12), I("Effect 3", Ai, delegate_red_lightning_13));
            // Knarksons Shock Jabs has a literal name, a null description and three constant
            // components.
            Sp(202, "Knarksons Shock Jabs", null, DataLoader.spell_icon_knarksons_shock_jabs, Ai, Ai, Ea, (o, su, u) => new Spell_KnarksonsShockJabs(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, One), C(Ai, One), C(Ea, One) });
            // Entanglement has a literal name. It shows two Effect 3 lines for Shock, from
            // accessors 12 and 14.
            Sp(203, "Entanglement", null, DataLoader.spell_icon_entanglement, Ai, Ai, Sh, delegate_entanglement_1, T.Damage | T.Projectile | T.Instant, TT.Instant, new[] { C(Ai, delegate_entanglement_2, delegate_entanglement_3), C(Ai, delegate_entanglement_4, delegate_entanglement_5), C(Sh, delegate_entanglement_6, delegate_entanglement_7) },
                I("Name", delegate_entanglement_8), I("Damage", delegate_entanglement_9), I("Duration", delegate_entanglement_10), I("Size", delegate_entanglement_11),
                I("Effect 3", Sh, delegate_entanglement_12), I("GCD", delegate_entanglement_13), I("Effect 3", Sh, delegate_entanglement_14),
                I("Effect 2", Ai, delegate_entanglement_15));
            // Thorn Bush has the Utility tag and three constant components.
            Sp(204, GameText.SpellThornBushName, GameText.SpellThornBushDescription, DataLoader.spell_icon_thorn_bush, Ai, Ai, Mi, (o, su, u) => new Spell_ThornBush(o, su, u), T.Utility, TT.Self, new[] { C(Ai, One), C(Ai, One), C(Mi, One) });
            // Brimstone has the Utility tag and three constant components.
            Sp(205, GameText.SpellBrimstoneName, GameText.SpellBrimstoneDescription, DataLoader.spell_icon_brimstone, Ai, Ai, Spd, (o, su, u) => new Spell_Brimstone(o, su, u), T.Utility, TT.Self, new[] { C(Ai, One), C(Ai, One), C(Spd, One) });
            // Magma Mite's factory is LIME_GET_SPELL and its texts are OCEAN_*, while Drown at 135
            // uses LIME_ texts. The Radius line is tied to Dark.
            Sp(206, GameText.SpellMagmaMiteName, GameText.SpellMagmaMiteDescription, DataLoader.spell_icon_magma_mite, Ai, Ai, Da, LIME_GET_SPELL, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, GET_INTERP_RADIUS, GET_TARGET_RADIUS), C(Ai, GET_RADIUS_PER_FRIENDLY, GET_RADIUS_PER_FRIENDLY_PROJ), C(Da, OCEAN_GET_HEALTH_PER_FRIENDLY, GET_HEALTH_PER_FRIENDLY_PROJ) },
                I("Name", OCEAN_GET_SPELL_NAME), I("Speed", OCEAN_DESC_BB_SPEED), I("Duration", OCEAN_DESC_BB_TIME), I("Size", OCEAN_DESC_BB_SIZE),
                I("CD", OCEAN_DESC_COOLDOWN), I("GCD", OCEAN_DESC_GLOBALCOOLDOWN), I("Duration", Ai, OCEAN_DESC_DURATION), I("Buff Duration", DESC_BUFFTIME),
                I("Time", Ai, DESC_TIME), I("Zone Duration", DESC_SWIM_TIME), I("Radius", Da, OCEAN_DESC_RADIUS));
            // Flicker is Instant with Damage and Projectile tags. Its Effect 2 line sits after CD.
            Sp(207, GameText.SpellFlickerName, GameText.SpellFlickerDescription, DataLoader.spell_icon_flicker, Ai, Ai, Li, CreateFlicker, T.Damage | T.Projectile | T.Instant, TT.Instant, new[] { C(Ai, Flicker_Component0, Flicker_Component0Display), C(Ai, Flicker_Component1, Flicker_Component1Display), C(Li, Flicker_Component2, Flicker_Component2Display) },
                I("Name", Flicker_Name), I("Effect 1", Ai, Flicker_Component0Text), I("Speed", Flicker_BulletSpeedText), I("Duration", Flicker_DurationText), I("Density", Flicker_DensityText), I("Size", Flicker_BulletSizeText), I("CD", Flicker_CooldownText), I("Effect 2", Ai, Flicker_Component1Text),
                I("Effect 3", Li, Flicker_Component2Text));
            // Elemental Mine's helpers run from delegate_elemental_mine_1 to 13.
            Sp(208, GameText.SpellElementalMineName, GameText.SpellElementalMineDescription, DataLoader.spell_icon_elemental_mine, Ai, Ai, En, delegate_elemental_mine_1, T.Damage | T.Projectile | T.Instant, TT.Instant, new[] { C(Ai, delegate_elemental_mine_2, delegate_elemental_mine_3), C(Ai, delegate_elemental_mine_4, delegate_elemental_mine_5), C(En, delegate_elemental_mine_6, delegate_elemental_mine_7) },
                I("Name", delegate_elemental_mine_8), I("Effect 2", Ai, delegate_elemental_mine_9), I("Effect 1", Ai, delegate_elemental_mine_10),
                I("Size", delegate_elemental_mine_11), I("Effect 3", En, delegate_elemental_mine_12), I("GCD", delegate_elemental_mine_13));
            // Wandering Spirit shows two Effect 1 lines for Air.
            Sp(209, GameText.SpellWanderingSpiritName, GameText.SpellWanderingSpiritDescription, DataLoader.spell_icon_wandering_spirit, Ai, Ea, Ea, CreateWanderingSpirit, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, WanderingSpirit_Component0, WanderingSpirit_Component0Display), C(Ea, WanderingSpirit_Component1, WanderingSpirit_Component1Display), C(Ea, WanderingSpirit_Component2, WanderingSpirit_Component2Display) },
                I("Name", WanderingSpirit_Name), I("Effect 1", Ai, WanderingSpirit_Component0Text), I("Effect 2", Ea, WanderingSpirit_Component1Text), I("Effect 1", Ai, WanderingSpirit_Component0Text2), I("Size", WanderingSpirit_BulletSizeText), I("CD", WanderingSpirit_CooldownText), I("GCD", WanderingSpirit_GlobalCooldownText));
            // Rip Current's Zone Duration line reads its placer duration text.
            Sp(210, GameText.SpellRipCurrentName, GameText.SpellRipCurrentDescription, DataLoader.spell_icon_rip_current, Ai, Ea, Sh, CreateRipCurrent, T.Zone, TT.Ground, new[] { C(Ai, RipCurrentFormula1, RipCurrentFormula2), C(Ea, RipCurrentFormula3, RipCurrentFormula4), C(Sh, RipCurrentFormula5, RipCurrentFormula6) },
                I("Name", RipCurrentNameText), I("Zone Duration", RipCurrentBuffPlacerDurationText), I("Effect 1", Ai, RipCurrentComponent0Text),
                I("CD", RipCurrentCooldownText), I("GCD", RipCurrentGlobalCooldownText), I("Effect 2", Ea, RipCurrentComponent1Text),
                I("Effect 3", Sh, RipCurrentComponent2Text));
            // Norlanor Acid Cone's first component uses GET_RADIUS and GET_WIDTH; the other three
            // are constant One, with Air repeated fourth.
            Sp(211, GameText.SpellNorlanorAcidConeName, GameText.SpellNorlanorAcidConeDescription, DataLoader.spell_icon_norlanor_acid_cone, Ai, Ea, Mi, (o, su, u) => new Spell_NorlanorAcidCone(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, GET_RADIUS, GET_WIDTH), C(Ea, One), C(Mi, One), C(Ai, One) },
                I("Name", GET_SPELL_NAME), I("Duration", Ea, DESC_DURATION), I("Rate", Mi, DESC_RATE), I("GCD", DESC_COOLDOWN), I("Distance", Ai, DESC_DISTANCE),
                I("Radius", Ai, DESC_RADIUS));
            // Zappy Brain's texts mix delegate_zappy_brain_6 with ZappyBrain_* names.
            Sp(212, GameText.SpellZappyBrainName, GameText.SpellZappyBrainDescription, DataLoader.spell_icon_zappy_brain, Ai, Ea, Spd, delegate_zappy_brain_1, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, delegate_zappy_brain_2, delegate_zappy_brain_3), C(Ea, delegate_zappy_brain_4, delegate_zappy_brain_5) },
                I("Name", delegate_zappy_brain_6), I("Damage", ZappyBrain_DamageText), I("Effect 1", Ai, ZappyBrain_Component0Text),
                I("CD", ZappyBrain_CooldownText), I("GCD", ZappyBrain_GlobalCooldownText));
            // Ball and Chain's Earth pair differs tenfold in slope: at rl = 10 it gives 6 against
            // 1.5. The Dark formula falls to 1.5 at that level.
            Sp(213, GameText.SpellBallAndChainName, GameText.SpellBallAndChainDescription, DataLoader.spell_icon_ball_and_chain, Ai, Ea, Da, (o, su, u) => new Spell_BallAndChain(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, rl => 10.5f + 0.9f * rl, rl => 10.5f + 0.3f * rl), C(Ea, rl => 1f + 0.5f * rl, rl => 1f + 0.05f * rl), C(Da, rl => 3f - 0.15f * rl) });
            // Unholy Devil's factory is ucd_Spell and its helpers are uca_*. It has four
            // components, with Air repeated fourth.
            Sp(214, GameText.SpellUnholyDevilName, GameText.SpellUnholyDevilDescription, DataLoader.spell_icon_unholy_devil, Ai, Ea, Li, ucd_Spell, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, uca_Alchemic_Fusion_Amount, uca_Damage), C(Ea, uca_Maximum_Crit, uca_Buff_Crit), C(Li, uca_Crit_Buff_Duration, uca_Speed_Buff_Duration), C(Ai, uca_Crit_Talisman_Cooldown, uca_Speed_Talisman_Cooldown) },
                I("Name", uca_Rune_Keyword), I("Effect 1", Ai, uca_AFA), I("Damage", Ea, uca_Damage_Text), I("Duration", uca_Missile_Duration),
                I("Density", uca_Missile_Density), I("Size", uca_Missile_Size), I("Crit", Li, uca_Maximum_Crit_Text), I("GCD", uca_GCD), I("Crit", Ai, uca_Buff_Crit_Text));
            // Biting Echoes defines no Entropy component. Its Air formula, 0.795 + 0.002·rl,
            // reaches only 0.815 at rl = 10.
            Sp(215, GameText.SpellBitingEchoesName, GameText.SpellBitingEchoesDescription, DataLoader.spell_icon_biting_echoes, Ai, Ea, En, (o, su, u) => new Spell_BitingEchoes(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, rl => .795f + .002f * rl), C(Ea, rl => 3f + .2f * rl, rl => 3f + .1f * rl) });
            // Gravity Field joins Zone and Instant tags and gets CAST_RANGE in the closing loop.
            Sp(216, GameText.SpellGravityFieldName, GameText.SpellGravityFieldDescription, DataLoader.spell_icon_gravity_field, Ai, Sh, Sh, Create_Gravity_Field, T.Zone | T.Instant, TT.Instant, new[] { C(Ai, GravityField_Value1, GravityField_Value2), C(Sh, GravityField_Value3, GravityField_Value4), C(Sh, GravityField_Value5, GravityField_Value6) },
                I("Name", GravityField_NameText), I("Effect 2", Sh, GravityField_Component1Text), I("GCD", GravityField_GlobalCooldownText),
                I("Zone Duration", GravityField_PlacerDurationText), I("Zone Size", GravityField_PlacerSizeText), I("Effect 3", Sh, GravityField_Component2Text),
                I("Effect 1", Ai, GravityField_Component0Text));
            // Freezing Rain shows a Zone Speed line and a Move Speed line.
            Sp(217, GameText.SpellFreezingRainName, GameText.SpellFreezingRainDescription, DataLoader.spell_icon_freezing_rain, Ai, Sh, Mi, CreateFreezingRain, T.Zone, TT.Ground, new[] { C(Ai, FreezingRainFormula1, FreezingRainFormula2), C(Sh, FreezingRainFormula3, FreezingRainFormula4), C(Mi, FreezingRainFormula5, FreezingRainFormula6) },
                I("Name", FreezingRainNameText), I("Effect 2", Sh, FreezingRainComponent1Text), I("CD", FreezingRainCooldownText), I("GCD", FreezingRainGlobalCooldownText),
                I("Zone Speed", FreezingRainBuffPlacerMoveSpeedText), I("Effect 1", Ai, FreezingRainComponent0Text), I("Move Speed", FreezingRainBuffMoveSpeedText),
                I("Effect 3", Mi, FreezingRainComponent2Text));
            // Pacifism joins Zone and Instant tags, but it is not in the cast_range loop.
            Sp(218, GameText.SpellPacifismName, GameText.SpellPacifismDescription, DataLoader.spell_icon_pacifism, Ai, Sh, Spd, CreatePacifism, T.Zone | T.Instant, TT.Instant, new[] { C(Ai, PacifismFormula1, PacifismFormula2), C(Sh, PacifismFormula3, PacifismFormula4), C(Spd, PacifismFormula5, PacifismFormula6) },
                I("Name", PacifismNameText), I("Zone Duration", PacifismBuffPlacerDurationText), I("Effect 1", Ai, PacifismComponent0Text),
                I("Effect 3", Spd, PacifismComponent2Text), I("GCD", PacifismGlobalCooldownText), I("Effect 2", Sh, PacifismComponent1Text));
            // At rl = 10, Unstable Strength gives 1.3, 14 and 1. Buff entry 148 gets the
            // UnstableStrength step and description functions.
            Sp(219, GameText.SpellUnstableStrengthName, GameText.SpellUnstableStrengthDescription, DataLoader.spell_icon_unstable_strength, Ai, Sh, Da, (o, su, u) => new Spell_UnstableStrength(o, su, u), T.Buff, TT.Self, new[] { C(Ai, rl => 1.1f + (0.02f * rl)), C(Sh, rl => 9f + (0.5f * rl)), C(Da, rl => 0.5f + (0.05f * rl)) });
            // Zorphans Grasp has no Light component.
            Sp(220, GameText.SpellZorphansGraspName, GameText.SpellZorphansGraspDescription, DataLoader.spell_icon_zorphans_grasp, Ai, Sh, Li, Create_Zorphans_Grasp, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, ZorphansGrasp_Value1, ZorphansGrasp_Value2), C(Sh, ZorphansGrasp_Value3, ZorphansGrasp_Value4) },
                I("Name", ZorphansGrasp_NameText), I("Effect 2", Sh, ZorphansGrasp_Component1Text), I("Speed", ZorphansGrasp_BulletSpeedText),
                I("Duration", ZorphansGrasp_DurationText), I("Density", ZorphansGrasp_DensityText), I("Size", ZorphansGrasp_BulletSizeText),
                I("CD", ZorphansGrasp_CooldownText), I("GCD", ZorphansGrasp_GlobalCooldownText), I("Effect 1", Ai, ZorphansGrasp_Component0Text));
            // Pyromaniac carries four tags at once, with three constant components.
            Sp(221, GameText.SpellPyromaniacName, GameText.SpellPyromaniacDescription, DataLoader.spell_icon_pyromaniac, Ai, Sh, En, (o, su, u) => new Spell_Pyromaniac(o, su, u), T.Damage | T.Buff | T.Debuff | T.Projectile, TT.Projectile, new[] { C(Ai, One), C(Sh, One), C(En, One) });
            // Shock Devil's factory is uca_Spell and its helpers are uce_*.
            Sp(222, GameText.SpellShockDevilName, GameText.SpellShockDevilDescription, DataLoader.spell_icon_shock_devil, Ai, Mi, Mi, uca_Spell, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, uce_Missile_Power, uce_Hit_Damage), C(Mi, uce_Lance_Penetration, uce_Minor_Penetration), C(Mi, uce_Lance_Cooldown, uce_Barrier_Cooldown) },
                I("Name", uce_Rune_Keyword), I("Power", Ai, uce_Missile_Power_Text), I("Speed", uce_Missile_Speed), I("Duration", uce_Missile_Duration),
                I("Damage", Mi, uce_Hit_Damage_Text), I("Effect 3", Mi, uce_Lance_Penetration_Text), I("GCD", uce_GCD));
            // Passing any accessor drops the default set, so Phoenix Rain's tooltip has no Name
            // line and starts with an Air-tied Damage line.
            Sp(223, GameText.SpellPhoenixRainName, GameText.SpellPhoenixRainDescription, DataLoader.spell_icon_phoenix_rain, Ai, Mi, Spd, (o, su, u) => new Spell_PhoenixRain(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, One), C(Mi, One), C(Spd, One) },
                I("Damage", Ai, Phoenix_Rain_Damage), I("Speed", Phoenix_Rain_BulletSpeed), I("Duration", Phoenix_Rain_BulletLifetime), I("Size", Phoenix_Rain_BulletSize),
                I("CD", Phoenix_Rain_Cooldown), I("GCD", Phoenix_Rain_GCD), I("Damage", Mi, Phoenix_Rain_DebuffDamage));
            Sp(224, GameText.SpellReboundName, GameText.SpellReboundDescription, DataLoader.spell_icon_rebound, Ai, Mi, Da, CreateRebound, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, Rebound_Component0, Rebound_Component0Display), C(Mi, Rebound_Component1, Rebound_Component1Display), C(Da, Rebound_Component2, Rebound_Component2Display) },
                I("Name", Rebound_Name), I("Effect 1", Ai, Rebound_Component0Text), I("Effect 3", Da, Rebound_Component2Text), I("Duration", Rebound_DurationText), I("Density", Rebound_DensityText), I("Size", Rebound_BulletSizeText), I("CD", Rebound_CooldownText), I("GCD", Rebound_GlobalCooldownText),
                I("Effect 2", Mi, Rebound_Component1Text));
            // Cataclysm has three constant components.
            Sp(225, GameText.SpellCataclysmName, GameText.SpellCataclysmDescription, DataLoader.spell_icon_cataclysm, Ai, Mi, Li, (o, su, u) => new Spell_Cataclysm(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, One), C(Mi, One), C(Li, One) });
            // Divergent Catalyst has no Entropy component.
            Sp(226, GameText.SpellDivergentCatalystName, GameText.SpellDivergentCatalystDescription, DataLoader.spell_icon_divergent_catalyst, Ai, Mi, En, CreateDivergentCatalyst, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, DivergentCatalyst_Component0, DivergentCatalyst_Component0Display), C(Mi, DivergentCatalyst_Component1, DivergentCatalyst_Component1Display) },
                I("Name", DivergentCatalyst_Name), I("Damage", DivergentCatalyst_DamageText), I("Speed", DivergentCatalyst_BulletSpeedText), I("Duration", DivergentCatalyst_DurationText), I("Density", DivergentCatalyst_DensityText), I("Size", DivergentCatalyst_BulletSizeText), I("CD", DivergentCatalyst_CooldownText), I("GCD", DivergentCatalyst_GlobalCooldownText),
                I("Effect 1", Ai, DivergentCatalyst_Component0Text), I("Effect 2", Mi, DivergentCatalyst_Component1Text));
            // Speechlessness has two components, Air and Speed.
            Sp(227, GameText.SpellSpeechlessnessName, GameText.SpellSpeechlessnessDescription, DataLoader.spell_icon_speechlessness, Ai, Spd, Spd, Create_Speechlessness, T.Utility, TT.Self, new[] { C(Ai, Speechlessness_Value1, Speechlessness_Value2), C(Spd, Speechlessness_Value3, Speechlessness_Value4) },
                I("Name", Speechlessness_NameText), I("Effect 1", Ai, Speechlessness_Component0Text), I("GCD", Speechlessness_GlobalCooldownText),
                I("Effect 2", Spd, Speechlessness_Component1Text));
            // Buster Bang has three constant components.
            Sp(228, GameText.SpellBusterBangName, GameText.SpellBusterBangDescription, DataLoader.spell_icon_buster_bang, Ai, Spd, Da, (o, su, u) => new Spell_BusterBang(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, One), C(Spd, One), C(Da, One) });
            // Crystal Shards uses the CSS_CD* formulas and the LS_TC* texts.
            Sp(229, GameText.SpellCrystalShardsName, GameText.SpellCrystalShardsDescription, DataLoader.spell_icon_crystal_shards, Ai, Spd, Li, CSS_CS, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, CSS_CD1, CSS_CD2), C(Spd, CSS_CD3, CSS_CD4), C(Li, CSS_CD5, CSS_CD6) },
                I("Name", LS_TC1), I("Effect 1", Ai, LS_TC2), I("Speed", LS_TC3), I("Duration", LS_TC4), I("Density", LS_TC5), I("Size", LS_TC6),
                I("Effect 2", Spd, LS_TC7), I("Effect 3", Li, LS_TC8), I("GCD", LS_TC9));
            // Pressure Blast's factory is ICE_GET_SPELL. Its first two components use GET_*
            // helpers, while the third uses PressureBlast_Formula1 and 2.
            Sp(230, GameText.SpellPressureBlastName, GameText.SpellPressureBlastDescription, DataLoader.spell_icon_pressure_blast, Ai, Spd, En, ICE_GET_SPELL, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, GET_ICE_DURATION, GET_BUFF_DURATION), C(Spd, GET_SPELL_GS, GET_SPELL_S), C(En, PressureBlast_Formula1, PressureBlast_Formula2) },
                I("Name", PressureBlast_Name), I("Effect 3", En, PressureBlast_Component2Text), I("Speed", PressureBlast_BulletSpeedText), I("Duration", PressureBlast_DurationText),
                I("Density", PressureBlast_DensityText), I("Effect 1", Ai, PressureBlast_Component0Text), I("Effect 2", Spd, PressureBlast_Component1Text),
                I("GCD", PressureBlast_GlobalCooldownText));
            // The Grudge has a literal name and Instant targetting, but it is not in the
            // cast_range loop.
            Sp(231, "The Grudge", null, DataLoader.spell_icon_the_grudge, Ai, Da, Da, (o, su, u) => new Spell_TheGrudge(o, su, u), T.Instant, TT.Instant, new[] { C(Ai, One), C(Da, One), C(Da, One) });
            // The Grudge Snake has N for all three runes and a null icon. Its only component is
            // C(N, One), so its default Effect 1 line is stored with R.none.
            Sp(232, "The Grudge Snake", null, null, N, N, N, (o, su, u) => new Spell_TheGrudgeSnake(o, su, u), T.Zone, TT.Ground, new[] { C(N, One) });
            // Hyperbolic Photon's factory is GenerateSpell_HyerbolicPhoton, spelled that way. Its
            // last four texts come from the CS_TC group.
            Sp(233, GameText.SpellHyperbolicPhotonName, GameText.SpellHyperbolicPhotonDescription, DataLoader.spell_icon_hyperbolic_photon, Ai, Da, Li, GenerateSpell_HyerbolicPhoton, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, Hyperbolic_Ricochet_ReturnDamageBonusMax_Calc, Hyperbolic_Ricochet_ReturnDamageBonus_Calc), C(Da, Hyperbolic_Ricochet_ReturnSpeedBonusMax_Calc, Hyperbolic_Ricochet_ReturnSpeedBonus_Calc) },
                I("Name", Hyperbolic_Ricochet_SpellName), I("Damage", Hyperbolic_Ricochet_BulletDamage), I("Speed", Hyperbolic_Ricochet_BulletSpeed),
                I("Duration", Hyperbolic_Ricochet_BulletLife), I("Density", Hyperbolic_Ricochet_BulletDensity), I("Size", CS_TC1), I("Effect 2", Da, CS_TC2),
                I("GCD", CS_TC3), I("Effect 1", Ai, CS_TC4));
            // Cosmic Star has no Entropy component.
            Sp(234, GameText.SpellCosmicStarName, GameText.SpellCosmicStarDescription, DataLoader.spell_icon_cosmic_star, Ai, Da, En, CreateCosmicStar, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ai, CosmicStar_Component0, CosmicStar_Component0Display), C(Da, CosmicStar_Component1, CosmicStar_Component1Display) },
                I("Name", CosmicStar_Name), I("Effect 2", Da, CosmicStar_Component1Text), I("Speed", CosmicStar_BulletSpeedText), I("Duration", CosmicStar_DurationText), I("Effect 1", Ai, CosmicStar_Component0Text), I("Density", CosmicStar_DensityText), I("Size", CosmicStar_BulletSizeText), I("CD", CosmicStar_CooldownText),
                I("GCD", CosmicStar_GlobalCooldownText));
            // Time Flux's three accessors match the default labels, but because they are given
            // explicitly, no Effect lines are added.
            Sp(235, GameText.SpellTimeFluxName, GameText.SpellTimeFluxDescription, DataLoader.spell_icon_time_flux, Ai, Li, Li, TF_CS, T.Utility, TT.Self, new[] { C(Ai, TF_CD1, TF_CD2), C(Li, TF_CD3, TF_CD4) },
                I("Name", SP235_TC1), I("CD", SP235_TC2), I("GCD", SP235_TC3));
            // Spirit Sorcerer's factory is uck_Spell and its helpers are ucm_*. It has one Air
            // component.
            Sp(236, GameText.SpellSpiritSorcererName, GameText.SpellSpiritSorcererDescription, DataLoader.spell_icon_spirit_sorcerer, Ai, Li, En, uck_Spell, T.Instant, TT.Instant, new[] { C(Ai, ucm_Sandstorm_Cooldown, ucm_Sandstorm_Duration) },
                I("Name", ucm_Rune_Keyword), I("Speed", ucm_Sandstorm_Maze_Rotation_Speed), I("CD", ucm_Sandstorm_Cooldown_Text), I("GCD", ucm_GCD));
            // At rl = 10, Obsidian Cloud gives 24 against 18, then 2 against 1.5, then 8 against
            // 11.
            Sp(237, GameText.SpellObsidianCloudName, GameText.SpellObsidianCloudDescription, DataLoader.spell_icon_obsidian_cloud, Ai, En, En, (o, su, u) => new Spell_ObsidianCloud(o, su, u), T.Zone | T.Instant, TT.Instant, new[] { C(Ai, rl => 12f + (1.2f * rl), rl => 12f + (0.6f * rl)), C(En, rl => 1f + (0.1f * rl), rl => 1f + (0.05f * rl)), C(En, rl => 15f - (0.7f * rl), rl => 15f - (0.4f * rl)) });
            // The name is the literal string "Willofthe Silent", and the description is null.
            Sp(238, "Willofthe Silent", null, DataLoader.spell_icon_will_of_the_silent, Ea, Ea, Ea, Create_Will_of_the_Silent, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, WillOfTheSilent_Value1, WillOfTheSilent_Value2), C(Ea, WillOfTheSilent_Value3, WillOfTheSilent_Value4) },
                I("Name", WillOfTheSilent_NameText), I("Effect 1", Ea, WillOfTheSilent_Component0Text), I("Speed", WillOfTheSilent_BulletSpeedText),
                I("Duration", WillOfTheSilent_DurationText), I("Density", WillOfTheSilent_DensityText), I("Size", WillOfTheSilent_BulletSizeText),
                I("CD", WillOfTheSilent_CooldownText), I("GCD", WillOfTheSilent_GlobalCooldownText), I("Effect 2", Ea, WillOfTheSilent_Component1Text));
            Sp(239, GameText.SpellArcaneWatchersName, GameText.SpellArcaneWatchersDescription, DataLoader.spell_icon_arcane_watchers, Ea, Ea, Sh, Create_Arcane_Watchers, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, ArcaneWatchers_Value1, ArcaneWatchers_Value2), C(Ea, ArcaneWatchers_Value3, ArcaneWatchers_Value4) },
                I("Name", ArcaneWatchers_NameText), I("Effect 1", Ea, ArcaneWatchers_Component0Text), I("Speed", ArcaneWatchers_BulletSpeedText),
                I("Duration", ArcaneWatchers_DurationText), I("Density", ArcaneWatchers_DensityText), I("Size", ArcaneWatchers_BulletSizeText),
                I("CD", ArcaneWatchers_CooldownText), I("GCD", ArcaneWatchers_GlobalCooldownText), I("Effect 2", Ea, ArcaneWatchers_Component1Text));
            // Force Ballista lists Effect 3 first, then 2 and 1.
            Sp(240, GameText.SpellForceBallistaName, GameText.SpellForceBallistaDescription, DataLoader.spell_icon_force_ballista, Ea, Ea, Mi, CreateForceBallista, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, ForceBallista_Component0, ForceBallista_Component0Display), C(Ea, ForceBallista_Component1, ForceBallista_Component1Display), C(Mi, ForceBallista_Component2, ForceBallista_Component2Display) },
                I("Name", ForceBallista_Name), I("Effect 3", Mi, ForceBallista_Component2Text), I("Speed", ForceBallista_BulletSpeedText), I("Duration", ForceBallista_DurationText), I("Effect 2", Ea, ForceBallista_Component1Text), I("Effect 1", Ea, ForceBallista_Component0Text), I("Size", ForceBallista_BulletSizeText),
                I("CD", ForceBallista_CooldownText), I("GCD", ForceBallista_GlobalCooldownText));
            // Expulsion's second formula uses integer math, giving 4000 against 3250 at rl = 10.
            // The third rounds 3 + 0.2·rl (4.0 at rl = 5) through uber_Misc.Round and casts the
            // result to float.
            Sp(241, GameText.SpellExpulsionName, GameText.SpellExpulsionDescription, DataLoader.spell_icon_expulsion, Ea, Ea, Spd, (o, su, u) => new Spell_Expulsion(o, su, u), T.Zone, TT.Ground, new[] { C(Ea, rl => 6 - 0.3f * rl), C(Ea, rl => 2000 + 200 * rl, rl => 2000 + 125 * rl), C(Spd, rl => (float)UberLibrary.uber_Misc.Round(3 + 0.2f * rl), rl => (float)UberLibrary.uber_Misc.Round(3 + 0.1f * rl)) });
            // Amethyst Guardian defines one component for Earth, Earth and Dark, with 45 against
            // 25 at rl = 10.
            Sp(242, GameText.SpellAmethystGuardianName, GameText.SpellAmethystGuardianDescription, DataLoader.spell_icon_amethyst_guardian, Ea, Ea, Da, (o, su, u) => new Spell_AmethystGuardian(o, su, u), T.Instant, TT.Instant, new[] { C(Ea, rl => 15f + 3 * rl, rl => 15f + 1 * rl) });
            // This sub-spell has N runes, a null icon and two constant components.
            Sp(243, "Amethyst Guardians Power", null, null, N, N, N, (o, su, u) => new Spell_AmethystGuardiansPower(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(N, One), C(N, One) });
            // At rl = 10, Fortify gives 0.1, then 15 against 9, then 1.
            Sp(244, GameText.SpellFortifyName, GameText.SpellFortifyDescription, DataLoader.spell_icon_fortify, Ea, Ea, Li, (o, su, u) => new Spell_Fortify(o, su, u), T.Buff | T.Debuff, TT.Self, new[] { C(Ea, rl => 0.5f - (0.04f * rl)), C(Ea, rl => 5f + (1f * rl), rl => 5f + (0.4f * rl)), C(Li, rl => 0.5f + (0.05f * rl)) });
            // Whisking Winds' first component uses AdditionalFormula1 and 2, while the others use
            // WhiskingWinds_* formulas.
            Sp(245, GameText.SpellWhiskingWindsName, GameText.SpellWhiskingWindsDescription, DataLoader.spell_icon_whisking_winds, Ea, Ea, En, WhiskingWinds_Create, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, AdditionalFormula1, AdditionalFormula2), C(Ea, WhiskingWinds_Component1, WhiskingWinds_Component1Display), C(En, WhiskingWinds_Component2, WhiskingWinds_Component2Display) },
                I("Name", WhiskingWinds_Name), I("Effect 3", En, WhiskingWinds_Component2Text), I("Speed", WhiskingWinds_BulletSpeedText), I("Duration", WhiskingWinds_DurationText), I("Effect 1", Ea, WhiskingWinds_Component0Text), I("Effect 2", Ea, WhiskingWinds_Component1Text), I("CD", WhiskingWinds_CooldownText), I("GCD", WhiskingWinds_GlobalCooldownText));
            Sp(246, GameText.SpellShockArrayName, GameText.SpellShockArrayDescription, DataLoader.spell_icon_shock_array, Ea, Sh, Sh, (o, su, u) => new Spell_ShockArray(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, One), C(Sh, One), C(Sh, One) });
            Sp(247, GameText.SpellEagerAssaultName, GameText.SpellEagerAssaultDescription, DataLoader.spell_icon_eager_assault, Ea, Sh, Mi, CreateSpell_EagerAssault, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, EagerAssault_Calc0A, EagerAssault_Calc0B), C(Sh, EagerAssault_Calc1A, EagerAssault_Calc1B), C(Mi, EagerAssault_Calc2A, EagerAssault_Calc2B) },
                I("Name", Spell247_Name), I("Effect 1", Ea, Spell247_Component0), I("Speed", Spell247_BulletSpeed), I("Duration", Spell247_BulletDuration),
                I("Density", Spell247_BulletDensity), I("Size", Spell247_BulletSize), I("Effect 2", Sh, Spell247_Component1), I("GCD", Spell247_GlobalCooldown),
                I("Effect 3", Mi, Spell247_Component2));
            // Sand Spray's factory is SPELL4_GET_SPELL, while Force Pulse at 181 uses SPELL4_ text
            // helpers.
            Sp(248, GameText.SpellSandSprayName, GameText.SpellSandSprayDescription, DataLoader.spell_icon_sand_spray, Ea, Sh, Spd, SPELL4_GET_SPELL, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, GET_RADIUS_GROWTH_RATE, GET_RADIUS_GROWTH_RATE_SEC), C(Sh, GET_RADIUS_GROWTH_MIN_RATE, GET_RADIUS_GROWTH_MAX_RATE), C(Spd, GET_RADIUS_DECAY_FACTOR_MIN, GET_RADIUS_DECAY_FACTOR_MAX) },
                I("Name", SAND_SPRAY_GET_SPELL_NAME), I("Damage", DESC_HOMING_DAMAGE), I("Size", DESC_HOMING_SIZE), I("CD", SAND_SPRAY_DESC_COOLDOWN),
                I("GCD", DESC_GLOBAL_COOLDOWN), I("Homing Amount", Ea, DESC_HOMING_AMOUNT), I("Radius Rate", Spd, DESC_RADIUS_SCALE_RATE),
                I("Homing Time", Sh, DESC_HOMING_TIME));
            // Rainy Brain has no Dark component.
            Sp(249, GameText.SpellRainyBrainName, GameText.SpellRainyBrainDescription, DataLoader.spell_icon_rainy_brain, Ea, Sh, Da, Create_Rainy_Brain, T.Utility, TT.Self, new[] { C(Ea, RainyBrain_Value1, RainyBrain_Value2), C(Sh, RainyBrain_Value3, RainyBrain_Value4) },
                I("Name", RainyBrain_NameText), I("Effect 2", Sh, RainyBrain_Component1Text), I("GCD", RainyBrain_GlobalCooldownText),
                I("Buff Duration", RainyBrain_BuffDurationText), I("Effect 1", Ea, RainyBrain_Component0Text));
            Sp(250, GameText.SpellTemporalRepeaterName, GameText.SpellTemporalRepeaterDescription, DataLoader.spell_icon_temporal_repeater, Ea, Sh, Li, CreateTemporalRepeater, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, TemporalRepeater_Component0, TemporalRepeater_Component0Display), C(Sh, TemporalRepeater_Component1, TemporalRepeater_Component1Display), C(Li, TemporalRepeater_Component2, TemporalRepeater_Component2Display) },
                I("Name", TemporalRepeater_Name), I("Effect 1", Ea, TemporalRepeater_Component0Text), I("Speed", TemporalRepeater_BulletSpeedText), I("Duration", TemporalRepeater_DurationText), I("Density", TemporalRepeater_DensityText), I("Size", TemporalRepeater_BulletSizeText), I("CD", TemporalRepeater_CooldownText), I("GCD", TemporalRepeater_GlobalCooldownText),
                I("Effect 2", Sh, TemporalRepeater_Component1Text), I("Effect 3", Li, TemporalRepeater_Component2Text));
            // At rl = 10, Combustion Zone gives 24 against 18, then 1.5, then 1.5.
            Sp(251, GameText.SpellCombustionZoneName, GameText.SpellCombustionZoneDescription, DataLoader.spell_icon_combustion_zone, Ea, Sh, En, (o, su, u) => new Spell_CombustionZone(o, su, u), T.Damage | T.Zone | T.Projectile | T.Instant, TT.Instant, new[] { C(Ea, rl => 12f + (1.2f * rl), rl => 12f + (0.6f * rl)), C(Sh, rl => 3f - (0.15f * rl)), C(En, rl => 1f + (0.05f * rl)) });
            // At rl = 10, Solar Charge gives 9, then 1, then 150 against 130.
            Sp(252, GameText.SpellSolarChargeName, GameText.SpellSolarChargeDescription, DataLoader.spell_icon_solar_charge, Ea, Mi, Mi, (o, su, u) => new Spell_SolarCharge(o, su, u), T.Damage | T.Buff | T.Projectile, TT.Projectile, new[] { C(Ea, rl => 6f + 0.3f * rl), C(Mi, rl => 2f - 0.1f * rl), C(Mi, rl => 100f + 5f * rl, rl => 100f + 3f * rl) });
            // At rl = 10, Darkbow gives 1.8, 10 and 28.
            Sp(253, GameText.SpellDarkbowName, GameText.SpellDarkbowDescription, DataLoader.spell_icon_darkbow, Ea, Mi, Spd, (o, su, u) => new Spell_Darkbow(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, rl => 1f + .08f * rl), C(Mi, rl => 5 + .5f * rl), C(Spd, rl => 21 + .7f * rl) });
            // Volcano has the Utility tag with three components.
            Sp(254, GameText.SpellVolcanoName, GameText.SpellVolcanoDescription, DataLoader.spell_icon_volcano, Ea, Mi, Da, Volcano_Create, T.Utility, TT.Self, new[] { C(Ea, Volcano_Formula1, Volcano_Formula2), C(Mi, Volcano_Formula3, Volcano_Formula4), C(Da, Volcano_Formula5, Volcano_Formula6) },
                I("Name", Volcano_Name), I("Effect 3", Da, Volcano_Component2Text), I("Effect 1", Ea, Volcano_Component0Text),
                I("Effect 2", Mi, Volcano_Component1Text), I("Size", Volcano_BulletSizeText), I("CD", Volcano_CooldownText),
                I("GCD", Volcano_GlobalCooldownText));
            Sp(255, GameText.SpellArcticCreaturesName, GameText.SpellArcticCreaturesDescription, DataLoader.spell_icon_arctic_creatures, Ea, Mi, Li, Create_Arctic_Creatures, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, ArcticCreatures_Value1, ArcticCreatures_Value2), C(Mi, ArcticCreatures_Value3, ArcticCreatures_Value4), C(Li, ArcticCreatures_Value5, ArcticCreatures_Value6) },
                I("Name", ArcticCreatures_NameText), I("Effect 1", Ea, ArcticCreatures_Component0Text), I("Effect 2", Mi, ArcticCreatures_Component1Text),
                I("Duration", ArcticCreatures_DurationText), I("Density", ArcticCreatures_DensityText), I("CD", ArcticCreatures_CooldownText),
                I("GCD", ArcticCreatures_GlobalCooldownText), I("Move Speed", ArcticCreatures_MoveSpeedText), I("Effect 3", Li, ArcticCreatures_Component2Text),
                I("Buff Duration", ArcticCreatures_BuffDurationText));
            Sp(256, GameText.SpellStaticLinkName, GameText.SpellStaticLinkDescription, DataLoader.spell_icon_static_link, Ea, Mi, En, StaticLink_Create, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, StaticLink_Formula1, StaticLink_Formula2), C(Mi, StaticLink_Formula3, StaticLink_Formula4), C(En, StaticLink_Formula5, StaticLink_Formula6) },
                I("Name", StaticLink_Name), I("Effect 1", Ea, StaticLink_Component0Text), I("Speed", StaticLink_BulletSpeedText), I("Duration", StaticLink_DurationText),
                I("Size", StaticLink_BulletSizeText), I("CD", StaticLink_CooldownText), I("GCD", StaticLink_GlobalCooldownText), I("Effect 3", En, StaticLink_Component2Text),
                I("Effect 2", Mi, StaticLink_Component1Text));
            // Petrify's factory is PETRIFY_GET_SPELL and its formulas end in 2.
            Sp(257, GameText.SpellPetrifyName, GameText.SpellPetrifyDescription, DataLoader.spell_icon_petrify, Ea, Spd, Spd, PETRIFY_GET_SPELL, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, GET_RADIUS_GROWTH_RATE2, GET_RADIUS_GROWTH_RATE2_SEC), C(Spd, GET_RADIUS_GROWTH_MIN_RATE2, GET_RADIUS_GROWTH_MAX_RATE2), C(Spd, GET_RADIUS_DECAY_FACTOR_MIN2, GET_RADIUS_DECAY_FACTOR_MAX2) },
                I("Name", PETRIFY_GET_SPELL_NAME), I("Homing Amount", Ea, PETRIFY_DESC_HOMING_AMOUNT), I("Size", PETRIFY_DESC_HOMING_SIZE),
                I("Radius Rate", Spd, PETRIFY_DESC_RADIUS_SCALE_RATE), I("GCD", PETRIFY_DESC_GLOBAL_COOLDOWN), I("Homing Time", Spd, PETRIFY_DESC_HOMING_TIME));
            Sp(258, GameText.SpellViolentStormName, GameText.SpellViolentStormDescription, DataLoader.spell_icon_violent_storm, Ea, Spd, Da, Create_Violent_Storm, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, ViolentStorm_Value1, ViolentStorm_Value2), C(Spd, ViolentStorm_Value3, ViolentStorm_Value4), C(Da, ViolentStorm_Value5, ViolentStorm_Value6) },
                I("Name", ViolentStorm_NameText), I("Effect 1", Ea, ViolentStorm_Component0Text), I("Effect 2", Spd, ViolentStorm_Component1Text),
                I("GCD", ViolentStorm_GlobalCooldownText), I("Effect 3", Da, ViolentStorm_Component2Text));
            // Chaos Slumber lists two Speed lines, one tied to Earth and one with no rune.
            Sp(259, GameText.SpellChaosSlumberName, GameText.SpellChaosSlumberDescription, DataLoader.spell_icon_chaos_slumber, Ea, Spd, Li, f_ctrl_spell4Function, T.Damage | T.Buff | T.Projectile, TT.Projectile, new[] { C(Ea, f_ctrl_size, f_ctrl_speed2), C(Spd, f_ctrl_duration2, f_ctrl_thrown_duration2), C(Li, f_ctrl_cooldown2, f_ctrl_globalcooldown2) },
                I("Name", f_ctrl_spell5_nametext), I("Speed", Ea, f_ctrl_spell5_speedtext), I("Speed", f_ctrl_spell5b_nametext),
                I("Duration", f_ctrl_spell5b_durationtext), I("Density", f_ctrl_spell5b_densitytext), I("Size", f_ctrl_spell5b_sizetext),
                I("CD", f_ctrl_spell5_cooldowntext), I("GCD", f_ctrl_spell5_globalcooldowntext), I("Effect 2", Spd, f_ctrl_spell5_chargeintext),
                I("Effect 3", Li, f_ctrl_spellnewsize2));
            Sp(260, GameText.SpellSoulBreachName, GameText.SpellSoulBreachDescription, DataLoader.spell_icon_soul_breach, Ea, Spd, En, SoulBreach_Create, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, SoulBreach_Formula1, SoulBreach_Formula2), C(Spd, SoulBreach_Formula3, SoulBreach_Formula4), C(En, SoulBreach_Formula5, SoulBreach_Formula6) },
                I("Name", SoulBreach_Name), I("Effect 1", Ea, SoulBreach_Component0Text), I("Speed", SoulBreach_BulletSpeedText),
                I("Duration", SoulBreach_DurationText), I("Density", SoulBreach_DensityText), I("Size", SoulBreach_BulletSizeText),
                I("CD", SoulBreach_CooldownText), I("GCD", SoulBreach_GlobalCooldownText), I("Effect 2", Spd, SoulBreach_Component1Text),
                I("Effect 3", En, SoulBreach_Component2Text));
            // Oil Spill's factory is GET_SPELL and its formulas are SEC_*. The tooltip includes
            // Crit Damage Input and DoT Duration lines.
            Sp(261, GameText.SpellOilSpillName, GameText.SpellOilSpillDescription, DataLoader.spell_icon_oil_spill, Ea, Da, Da, GET_SPELL, T.Damage | T.Projectile, TT.Projectile, new[] { C(Ea, SEC_GET_RADIUS, SEC_GET_DISTANCE), C(Da, SEC_GET_SPEED, SEC_GET_GS), C(Da, SEC_GET_RADIUS2, SEC_GET_WIDTH) },
                I("Name", SEC_GET_SPELL_NAME), I("Size", SEC_DESC_SIZE), I("CD", SEC_DESC_COOLDOWN), I("GCD", SEC_DESC_GLOBALCOOLDOWN),
                I("Growth Rate", Da, SEC_DESC_GROWTH_RATE), I("Radius", Ea, SEC_DESC_RADIUS), I("Rate", Da, SEC_DESC_RATE), I("Crit Damage Input", SEC_DESC_DAMAGE),
                I("DoT Duration", SEC_DESC_DURATION));
            // Lullaby has three constant components.
            Sp(262, GameText.SpellLullabyName, GameText.SpellLullabyDescription, DataLoader.spell_icon_lullaby, Ea, Da, Li, (o, su, u) => new Spell_Lullaby(o, su, u), T.Utility, TT.Self, new[] { C(Ea, One), C(Da, One), C(Li, One) });
            // Shadow Bloom shows three Bullet Size lines, all tied to Earth, and two Buff Duration
            // lines.
            Sp(263, GameText.SpellShadowBloomName, GameText.SpellShadowBloomDescription, DataLoader.spell_icon_shadow_bloom, Ea, Da, En, Create_Shadow_Bloom, T.Damage | T.Debuff | T.Projectile | T.Instant, TT.Instant, new[] { C(Ea, ShadowBloom_Value1, ShadowBloom_Value2), C(Da, ShadowBloom_Value3, ShadowBloom_Value4), C(En, ShadowBloom_Value5, ShadowBloom_Value6) },
                I("Name", ShadowBloom_NameText), I("Damage", ShadowBloom_Bullet1DamageText), I("Damage", ShadowBloom_Bullet2DamageText),
                I("Bullet Size", Ea, ShadowBloom_Bullet3SizeText), I("Bullet Size", Ea, ShadowBloom_Bullet1SizeText),
                I("Bullet Size", Ea, ShadowBloom_Bullet2SizeText), I("CD", ShadowBloom_CooldownText), I("GCD", ShadowBloom_GlobalCooldownText),
                I("Effect 3", En, ShadowBloom_Component2Text), I("Effect 2", Da, ShadowBloom_Component1Text), I("Buff Duration", ShadowBloom_Buff1DurationText),
                I("Buff Duration", ShadowBloom_Buff2DurationText));
            // At rl = 10, Electron Shift gives 14, then 3, then 280 against 220.
            Sp(264, GameText.SpellElectronShiftName, GameText.SpellElectronShiftDescription, DataLoader.spell_icon_electron_shift, Ea, Li, Li, (o, su, u) => new Spell_ElectronShift(o, su, u), T.Damage | T.Projectile | T.Instant, TT.Instant, new[] { C(Ea, rl => 8f + .6f * rl), C(Li, rl => 5f - .2f * rl), C(Li, rl => 160f + 12 * rl, rl => 160f + 6 * rl) });
            // Cloak Of Shadows uses the COS_CD* formulas and the MS_TC* texts, while index 298
            // shows the COS_TC* texts. It has no Entropy component.
            Sp(265, GameText.SpellCloakOfShadowsName, GameText.SpellCloakOfShadowsDescription, DataLoader.spell_icon_cloak_of_shadows, Ea, Li, En, COS_CS, T.Buff, TT.Self, new[] { C(Ea, COS_CD1, COS_CD2), C(Li, COS_CD3, COS_CD4) },
                I("Name", MS_TC1), I("CD", MS_TC2), I("GCD", MS_TC3), I("Effect 2", Li, MS_TC4), I("Effect 1", Ea, MS_TC5));
            Sp(266, GameText.SpellHartingsRadianceName, GameText.SpellHartingsRadianceDescription, DataLoader.spell_icon_hartings_radiance_icon, Ea, En, En, (o, su, u) => new Spell_HartingsRadiance(o, su, u), T.Zone, TT.Ground, new[] { C(Ea, One), C(En, One), C(En, One) });
            Sp(267, GameText.SpellPoisongeddenName, GameText.SpellPoisongeddenDescription, DataLoader.spell_icon_poisongedden, Sh, Sh, Sh, Create_Poisongedden, T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, Poisongedden_Value1, Poisongedden_Value2), C(Sh, Poisongedden_Value3, Poisongedden_Value4) },
                I("Name", Poisongedden_NameText), I("Damage", Poisongedden_DamageText), I("Speed", Poisongedden_BulletSpeedText),
                I("Duration", Poisongedden_DurationText), I("Effect 2", Sh, Poisongedden_Component1Text), I("CD", Poisongedden_CooldownText),
                I("GCD", Poisongedden_GlobalCooldownText), I("Effect 1", Sh, Poisongedden_Component0Text), I("DoT Duration", Poisongedden_DotDurationText));
            // Adapt defines one Shock component. Its texts are JM_TC*, while its formulas are
            // AD_CD*.
            Sp(268, GameText.SpellAdaptName, GameText.SpellAdaptDescription, DataLoader.spell_icon_adapt, Sh, Sh, Mi, AD_CS, T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, AD_CD1, AD_CD2) },
                I("Name", JM_TC1), I("CD", JM_TC2), I("Damage", JM_TC3), I("GCD", JM_TC4), I("Effect 1", Sh, JM_TC5), I("Effect", JM_TC6), I("Effect", JM_TC7));
            // At rl = 10, White Lightning gives 1.8 against 1.3, then 4 against 3, then 0.75.
            Sp(269, GameText.SpellWhiteLightningName, GameText.SpellWhiteLightningDescription, DataLoader.spell_icon_white_lightning, Sh, Sh, Spd, (o, su, u) => new Spell_WhiteLightning(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, rl => 0.8f + 0.1f * rl, rl => 0.8f + 0.05f * rl), C(Sh, rl => 2f + 0.2f * rl, rl => 2f + 0.1f * rl), C(Spd, rl => 1f - 0.025f * rl) });
            // Dark Front's factory is uco_Spell and its helpers are ucp_*.
            Sp(270, GameText.SpellDarkFrontName, GameText.SpellDarkFrontDescription, DataLoader.spell_icon_dark_front, Sh, Sh, Da, uco_Spell, T.Zone, TT.Ground, new[] { C(Sh, ucp_Dispel_Count, ucp_Haste_Stacks), C(Sh, ucp_Haste_Speed, ucp_Haste_Speed_Stacking), C(Da, ucp_Boom_Cooldown, ucp_SB_Cooldown) },
                I("Name", ucp_Rune_Keyword), I("Zone Duration", ucp_SB_Debuff_Duration), I("Zone Size", ucp_SB_Debuff_Size), I("CD", ucp_SB_Cooldown_Text),
                I("GCD", ucp_GCD), I("Power", Da, ucp_Extra_Spell_Power), I("Speed", Sh, ucp_Additional_Haste_Speed), I("Count", Sh, ucp_Dispel_Count_Text));
            Sp(271, GameText.SpellVispersOfferingName, GameText.SpellVispersOfferingDescription, DataLoader.spell_icon_vispers_offering, Sh, Sh, Li, VispersOffering_Create, T.Utility, TT.Self, new[] { C(Sh, VispersOffering_Formula1, VispersOffering_Formula2), C(Sh, VispersOffering_Formula3, VispersOffering_Formula4), C(Li, VispersOffering_Formula5, VispersOffering_Formula6) },
                I("Name", VispersOffering_Name), I("CD", VispersOffering_CooldownText), I("GCD", VispersOffering_GlobalCooldownText), I("Effect 1", Sh, VispersOffering_Component0Text),
                I("Effect 2", Sh, VispersOffering_Component1Text), I("Effect 3", Li, VispersOffering_Component2Text));
            // Meditate shows two Effect 2 lines and two Buff Duration lines.
            Sp(272, GameText.SpellMeditateName, GameText.SpellMeditateDescription, DataLoader.spell_icon_meditate, Sh, Sh, En, CreateMeditate, T.Buff | T.Debuff, TT.Self, new[] { C(Sh, Meditate_Component0, Meditate_Component0Display), C(Sh, Meditate_Component1, Meditate_Component1Display) },
                I("Name", Meditate_Name), I("Effect 2", Sh, Meditate_Component1Text), I("GCD", Meditate_GlobalCooldownText),
                I("Buff Duration", Meditate_BuffDurationText), I("Effect 2", Sh, Meditate_Component1Text2), I("Effect 1", Sh, Meditate_Component0Text),
                I("Buff Duration", Meditate_SecondBuffDurationText));
            Sp(273, GameText.SpellFractalsName, GameText.SpellFractalsDescription, DataLoader.spell_icon_fractals, Sh, Mi, Mi, CreateFractals, T.Damage | T.Projectile | T.Instant, TT.Instant, new[] { C(Sh, Fractals_Component0, Fractals_Component0Display), C(Mi, Fractals_Component1, Fractals_Component1Display) },
                I("Name", Fractals_Name), I("Effect 2", Mi, Fractals_Component1Text), I("Effect 1", Sh, Fractals_Component0Text), I("Duration", Fractals_DurationText), I("Size", Fractals_BulletSizeText), I("CD", Fractals_CooldownText), I("GCD", Fractals_GlobalCooldownText));
            // Saplings' factory is LIFE_GET_SPELL and its texts are ICE_*.
            Sp(274, GameText.SpellSaplingsName, GameText.SpellSaplingsDescription, DataLoader.spell_icon_saplings, Sh, Mi, Spd, LIFE_GET_SPELL, T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, GET_RADIUS_GROWTH_RATE3, GET_RADIUS_GROWTH_RATE3_SEC), C(Mi, GET_RADIUS_GROWTH_MIN_RATE3, GET_RADIUS_GROWTH_MAX_RATE3), C(Spd, GET_RADIUS_DECAY_FACTOR_MIN3, GET_RADIUS_DECAY_FACTOR_MAX3) },
                I("Name", ICE_GET_SPELL_NAME), I("Speed", DESC_HOMING_SPEED), I("Duration", ICE_DESC_HOMING_TIME), I("Density", DESC_HOMING_ATTRACTION),
                I("Homing Amount", Spd, ICE_DESC_HOMING_AMOUNT), I("GCD", ICE_DESC_GLOBAL_COOLDOWN), I("DoT Duration", ICE_DESC_DURATION), I("Size", Mi, DESC_SIZE),
                I("Effect 1", Sh, DESC_CHANGES), I("CD", ICE_DESC_SPELL_COOLDOWN));
            // Selenas Illusion uses the SEL_CD* formulas and the AD_TC* texts.
            Sp(275, GameText.SpellSelenasIllusionName, GameText.SpellSelenasIllusionDescription, DataLoader.spell_icon_selenas_illusion, Sh, Mi, Da, SEL_CS, T.Utility, TT.Self, new[] { C(Sh, SEL_CD1, SEL_CD2), C(Mi, SEL_CD3, SEL_CD4), C(Da, SEL_CD5, SEL_CD6) },
                I("Name", AD_TC1), I("Effect 2", Mi, AD_TC2), I("GCD", AD_TC3), I("Effect 1", Sh, AD_TC4), I("Effect 3", Da, AD_TC5));
            Sp(276, GameText.SpellCarapaceName, GameText.SpellCarapaceDescription, DataLoader.spell_icon_carapace, Sh, Mi, Li, CreateCarapace, T.Utility, TT.Self, new[] { C(Sh, Carapace_Component0, Carapace_Component0Display), C(Mi, Carapace_Component1, Carapace_Component1Display) },
                I("Name", Carapace_Name), I("Effect 2", Mi, Carapace_Component1Text), I("GCD", Carapace_GlobalCooldownText), I("Effect 1", Sh, Carapace_Component0Text),
                I("Buff", Carapace_BuffNameText), I("Buff Duration", Carapace_BuffDurationText));
            Sp(277, GameText.SpellKarinsWhirlpoolName, GameText.SpellKarinsWhirlpoolDescription, DataLoader.spell_icon_karins_whirlpool, Sh, Mi, En, CreateKarinsWhirlpool, T.Zone, TT.Ground, new[] { C(Sh, KarinsWhirlpoolFormula1, KarinsWhirlpoolFormula2), C(Mi, KarinsWhirlpoolFormula3, KarinsWhirlpoolFormula4), C(En, KarinsWhirlpoolFormula5, KarinsWhirlpoolFormula6) },
                I("Name", KarinsWhirlpoolNameText), I("Zone Duration", KarinsWhirlpoolBuffPlacerDurationText), I("Effect 1", Sh, KarinsWhirlpoolComponent0Text),
                I("Effect 3", En, KarinsWhirlpoolComponent2Text), I("GCD", KarinsWhirlpoolGlobalCooldownText), I("Effect 2", Mi, KarinsWhirlpoolComponent1Text));
            // Dinixias Stars has four components. At rl = 10 they give 3.7, then 1.5, then 3.7,
            // then 0.4 against 0.25.
            Sp(278, GameText.SpellDinixiasStarsName, GameText.SpellDinixiasStarsDescription, DataLoader.spell_icon_dinixias_stars, Sh, Spd, Spd, (o, su, u) => new Spell_DinixiasStars(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, rl => 3f + (0.07f * rl)), C(Spd, rl => 1f + (0.05f * rl)), C(Spd, rl => 3f + (0.07f * rl)), C(Sh, rl => 0.2f + (0.02f * rl), rl => 0.2f + (0.005f * rl)) });
            // At rl = 10, Waves Of Dischord gives 9.5 against 7.5 and 0.34 against 0.25. The third
            // formula rounds 5 + 0.2·rl, which is 7.0 at rl = 10.
            Sp(279, GameText.SpellWavesOfDischordName, GameText.SpellWavesOfDischordDescription, DataLoader.spell_icon_waves_of_dischord, Sh, Spd, Da, (o, su, u) => new Spell_WavesOfDischord(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, rl => 4.5f + 0.5f * rl, rl => 4.5f + 0.3f * rl), C(Spd, rl => 0.2f + 0.014f * rl, rl => 0.2f + 0.005f * rl), C(Da, rl => UberLibrary.uber_Misc.Round(5f + 0.2f * rl)) });
            // Mass Blaster has a literal name and shows two Effect 1 lines for Shock.
            Sp(280, "Mass Blaster", null, DataLoader.spell_icon_mass_blaster, Sh, Spd, Li, CreateMassBlaster, T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, MassBlaster_Component0, MassBlaster_Component0Display), C(Spd, MassBlaster_Component1, MassBlaster_Component1Display), C(Li, MassBlaster_Component2, MassBlaster_Component2Display) },
                I("Name", MassBlaster_Name), I("Damage", MassBlaster_DamageText), I("Effect 2", Spd, MassBlaster_Component1Text),
                I("Duration", MassBlaster_DurationText), I("Effect 1", Sh, MassBlaster_Component0Text), I("Effect 1", Sh, MassBlaster_Component0And2Text),
                I("Size", MassBlaster_BulletSizeText), I("CD", MassBlaster_CooldownText), I("GCD", MassBlaster_GlobalCooldownText));
            // Gaias Protection has no Entropy component.
            Sp(281, GameText.SpellGaiasProtectionName, GameText.SpellGaiasProtectionDescription, DataLoader.spell_icon_gaias_protection, Sh, Spd, En, Create_Gaias_Protection, T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, GaiasProtection_Value1, GaiasProtection_Value2), C(Spd, GaiasProtection_Value3, GaiasProtection_Value4) },
                I("Name", GaiasProtection_NameText), I("Speed", GaiasProtection_BulletSpeedText), I("Duration", GaiasProtection_DurationText), I("Density", GaiasProtection_DensityText),
                I("Size", GaiasProtection_BulletSizeText), I("Effect 1", Sh, GaiasProtection_Component0Text), I("GCD", GaiasProtection_GlobalCooldownText),
                I("Effect 2", Spd, GaiasProtection_Component1Text));
            // This sub-spell has a null component array, so it has no Effect lines.
            Sp(282, "Hellfire Enchantment Victim", null, null, N, N, N, CreateHellfireEnchantmentVictim, T.Damage | T.Projectile, TT.Projectile, null);
            Sp(283, GameText.SpellHellfireEnchantmentName, GameText.SpellHellfireEnchantmentDescription, DataLoader.spell_icon_hellfire_enchantment, Sh, Da, Da, CreateHellfireEnchantment, T.Utility, TT.Self, new[] { C(Sh, HellfireEnchantment_Component0, HellfireEnchantment_Component0Display), C(Da, HellfireEnchantment_Component1, HellfireEnchantment_Component1Display), C(Da, HellfireEnchantment_Component2, HellfireEnchantment_Component2Display) },
                I("Name", HellfireEnchantment_Name), I("Effect 1", Sh, HellfireEnchantment_Component0Text), I("Speed", HellfireEnchantment_BulletSpeedText), I("Duration", HellfireEnchantment_DurationText), I("Density", HellfireEnchantment_DensityText), I("Effect 2", Da, HellfireEnchantment_Component1Text), I("Effect 3", Da, HellfireEnchantment_Component2Text),
                I("GCD", HellfireEnchantment_GlobalCooldownText));
            // The description is null. Mirroring Bullet carries the Buff tag with Projectile
            // targetting.
            Sp(284, GameText.SpellMirroringBulletName, null, DataLoader.spell_icon_mirroring_bullet, Sh, Da, Li, MirroringBullet_Create, T.Damage | T.Buff | T.Projectile, TT.Projectile, new[] { C(Sh, MirroringBullet_Formula1, MirroringBullet_Formula2), C(Da, MirroringBullet_Formula3, MirroringBullet_Formula4), C(Li, MirroringBullet_Formula5, MirroringBullet_Formula6) },
                I("Name", MirroringBullet_Name), I("Damage", MirroringBullet_DamageText), I("Speed", MirroringBullet_BulletSpeedText), I("Effect 1", Sh, MirroringBullet_Component0Text),
                I("Duration", MirroringBullet_DurationText), I("Size", MirroringBullet_BulletSizeText), I("Effect 2", Da, MirroringBullet_Component1Text),
                I("GCD", MirroringBullet_GlobalCooldownText), I("Effect 3", Li, MirroringBullet_Component2Text), I("Buff Duration", MirroringBullet_BuffDurationText));
            // At rl = 10, Void Beast gives 200 against 150, then 16 against 12, then 0.25.
            Sp(285, GameText.SpellVoidBeastName, GameText.SpellVoidBeastDescription, DataLoader.spell_icon_void_beast, Sh, Da, En, (o, su, u) => new Spell_VoidBeast(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, rl => 100f + 10f * rl, rl => 100f + 5f * rl), C(Da, rl => 8f + 0.8f * rl, rl => 8f + 0.4f * rl), C(En, rl => 0.15f + 0.01f * rl) });
            // Flow uses the _Flow suffix helpers.
            Sp(286, GameText.SpellFlowName, GameText.SpellFlowDescription, DataLoader.spell_icon_flow, Sh, Li, Li, spell_Flow, T.Utility, TT.Self, new[] { C(Sh, flow_dot_timer_Flow, repulsion_duration_Flow), C(Li, spell_cooldown_Flow, range_Flow), C(Li, caster_hp_base_Flow, caster_hp_potion_boost_Flow) },
                I("Name", title_Flow), I("Effect 3", Li, v3_Flow), I("Effect 1", Sh, v7_Flow), I("GCD", v2_Flow),
                I("Effect 2", Li, v4_Flow));
            // The description is null. Nacreouss Clouds has a Zone Size line.
            Sp(287, GameText.SpellNacreoussCloudsName, null, DataLoader.spell_icon_nacreouss_clouds, Sh, Li, En, CreateNacreoussClouds, T.Zone, TT.Ground, new[] { C(Sh, NacreoussCloudsFormula1, NacreoussCloudsFormula2), C(Li, NacreoussCloudsFormula3, NacreoussCloudsFormula4), C(En, NacreoussCloudsFormula5, NacreoussCloudsFormula6) },
                I("Name", NacreoussCloudsNameText), I("Zone Duration", NacreoussCloudsBuffPlacerDurationText), I("Zone Size", NacreoussCloudsBuffPlacerSizeText),
                I("Effect 1", Sh, NacreoussCloudsComponent0Text), I("GCD", NacreoussCloudsGlobalCooldownText), I("Effect 2", Li, NacreoussCloudsComponent1Text),
                I("Effect 3", En, NacreoussCloudsComponent2Text));
            // Bouncing Boulder has a literal name. It has four components, with Shock repeated
            // fourth, its formulas come from f_pa_*, and its fifteen texts come from
            // f_ctrl_spell3.
            Sp(288, "Bouncing Boulder", null, DataLoader.spell_icon_bouncing_boulder, Sh, En, En, f_pa_spell2Function, T.Damage | T.Projectile, TT.Projectile, new[] { C(Sh, f_pa_output, f_pa_ratio), C(En, f_pa_range, f_pa_speed), C(En, f_pa_duration, f_pa_failure), C(Sh, f_pa_cooldown, f_pa_globalcooldown) },
                I("Name", f_ctrl_spell3_nametext), I("Damage", f_ctrl_spell3_damagetext), I("Speed", f_ctrl_spell3_speedtext), I("Duration", f_ctrl_spell3_durationtext),
                I("Density", f_ctrl_spell3_densitytext), I("Size", f_ctrl_spell3_sizetext), I("Input", Sh, f_ctrl_spell3_inputtext),
                I("Speed", f_ctrl_spell3b_speedtext), I("Duration", Sh, f_ctrl_spell3b_durationtext), I("Density", f_ctrl_spell3b_densitytext),
                I("Size", f_ctrl_spell3b_sizetext), I("Effect 2", En, f_ctrl_spellnewdmg), I("CD", f_ctrl_spell3_cooldowntext),
                I("GCD", f_ctrl_spell3_globalcooldowntext), I("Effect 3", En, f_ctrl_spell3_chargeintext));
            // Degradation names Mind three times. Its tooltip has two Fizzle Chance lines, both
            // tied to Mind.
            Sp(289, "Degradation", null, DataLoader.spell_icon_degradation, Mi, Mi, Mi, CreateDegradation, T.Buff, TT.Self, new[] { C(Mi, Degradation_Component0, Degradation_Component0Display), C(Mi, Degradation_Component1, Degradation_Component1Display), C(Mi, Degradation_Component2, Degradation_Component2Display) },
                I("Name", Degradation_Name), I("CD", Degradation_CooldownText), I("GCD", Degradation_GlobalCooldownText),
                I("Fizzle Chance", Mi, Degradation_ReducedFizzleChanceText), I("Fizzle Chance", Mi, Degradation_IncreasedFizzleChanceText),
                I("Effect 1", Mi, Degradation_Component0Text), I("Effect 2", Mi, Degradation_Component1Text));
            // Agony has both a CD line and a separate Cooldown line.
            Sp(290, GameText.SpellAgonyName, GameText.SpellAgonyDescription, DataLoader.spell_icon_agony, Mi, Mi, Spd, CreateAgony, T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, Agony_Component0, Agony_Component0Display), C(Mi, Agony_Component1, Agony_Component1Display), C(Spd, Agony_Component2, Agony_Component2Display) },
                I("Name", Agony_Name), I("Damage", Agony_DamageText), I("Speed", Agony_BulletSpeedText), I("Effect 1", Mi, Agony_Component0Text),
                I("CD", Agony_CooldownText), I("GCD", Agony_GlobalCooldownText), I("Cooldown", Agony_BuffCooldownText), I("Effect 2", Mi, Agony_Component1Text),
                I("Effect 3", Spd, Agony_Component2Text));
            // Rumbling Earth has a Range line.
            Sp(291, GameText.SpellRumblingEarthName, GameText.SpellRumblingEarthDescription, DataLoader.spell_icon_rumbling_earth, Mi, Mi, Da, CreateRumblingEarth, T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, RumblingEarth_Component0, RumblingEarth_Component0Display), C(Mi, RumblingEarth_Component1, RumblingEarth_Component1Display), C(Da, RumblingEarth_Component2, RumblingEarth_Component2Display) },
                I("Name", RumblingEarth_Name), I("Effect 1", Mi, RumblingEarth_Component0Text), I("Range", RumblingEarth_RangeText),
                I("Size", RumblingEarth_BulletSizeText), I("Effect 2", Mi, RumblingEarth_Component1Text), I("GCD", RumblingEarth_GlobalCooldownText),
                I("Effect 3", Da, RumblingEarth_Component2Text));
            // Fairy Ball has four components, with Mind repeated fourth, and shows two Density and
            // two Size lines.
            Sp(292, GameText.SpellFairyBallName, GameText.SpellFairyBallDescription, DataLoader.spell_icon_fairy_ball, Mi, Mi, Li, CreateFairyBall, T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, FairyBall_Component0, FairyBall_Component0Display), C(Mi, FairyBall_Component1, FairyBall_Component1Display), C(Li, FairyBall_Component2, FairyBall_Component2Display), C(Mi, FairyBall_Component3, FairyBall_Component3Display) },
                I("Name", FairyBall_Name), I("Effect 1", Mi, FairyBall_Component0Text), I("Speed", FairyBall_BulletSpeedText), I("Duration", FairyBall_DurationText),
                I("Density", FairyBall_DensityText), I("Size", FairyBall_BulletSizeText), I("Effect 4", Mi, FairyBall_Component3Text),
                I("Effect 2", Mi, FairyBall_Component1Text), I("Effect 3", Li, FairyBall_Component2Text), I("Density", FairyBall_SecondBulletDensityText),
                I("Size", FairyBall_SecondBulletSizeText), I("CD", FairyBall_CooldownText), I("GCD", FairyBall_GlobalCooldownText));
            // Wild Spirit has four components, with Mind repeated fourth.
            Sp(293, GameText.SpellWildSpiritName, GameText.SpellWildSpiritDescription, DataLoader.spell_icon_wild_spirit, Mi, Mi, En, CreateWildSpirit, T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, WildSpirit_Component0, WildSpirit_Component0Display), C(Mi, WildSpirit_Component1, WildSpirit_Component1Display), C(En, WildSpirit_Component2, WildSpirit_Component2Display), C(Mi, WildSpirit_Component3, WildSpirit_Component3Display) },
                I("Name", WildSpirit_Name), I("Effect 2", Mi, WildSpirit_Component1Text), I("Speed", WildSpirit_BulletSpeedText),
                I("Effect 4", Mi, WildSpirit_Component3Text), I("Effect 1", Mi, WildSpirit_Component0Text), I("Effect 3", En, WildSpirit_Component2Text),
                I("CD", WildSpirit_CooldownText), I("GCD", WildSpirit_GlobalCooldownText));
            // Hot Feet has two Buff Duration lines. Buffs 190 and 191 get HotFeet tick spreaders.
            Sp(294, GameText.SpellHotFeetName, GameText.SpellHotFeetDescription, DataLoader.spell_icon_hot_feet, Mi, Spd, Spd, CreateHotFeet, T.Buff, TT.Self, new[] { C(Mi, HotFeet_Component0, HotFeet_Component0Display), C(Spd, HotFeet_Component1, HotFeet_Component1Display), C(Spd, HotFeet_Component2, HotFeet_Component2Display) },
                I("Name", HotFeet_Name), I("CD", HotFeet_CooldownText), I("GCD", HotFeet_GlobalCooldownText), I("Effect 2", Spd, HotFeet_Component1Text),
                I("Buff Duration", HotFeet_BuffDurationText), I("Move Speed", HotFeet_SecondBuffMoveSpeedText), I("Effect 1", Mi, HotFeet_Component0Text),
                I("Buff Duration", HotFeet_SecondBuffDurationText), I("Effect 3", Spd, HotFeet_Component2Text));
            // Assurance has a Fizzle Chance line with no rune.
            Sp(295, GameText.SpellAssuranceName, GameText.SpellAssuranceDescription, DataLoader.spell_icon_assurance, Mi, Spd, Da, CreateAssurance, T.Buff, TT.Self, new[] { C(Mi, Assurance_Component0, Assurance_Component0Display), C(Spd, Assurance_Component1, Assurance_Component1Display), C(Da, Assurance_Component2, Assurance_Component2Display) },
                I("Name", Assurance_Name), I("Effect 2", Spd, Assurance_Component1Text), I("GCD", Assurance_GlobalCooldownText),
                I("Effect 3", Da, Assurance_Component2Text), I("Bullet Duration", Assurance_BulletDurationText), I("Fizzle Chance", Assurance_FizzleChanceText),
                I("Effect 1", Mi, Assurance_Component0Text));
            // Pin has three constant components.
            Sp(296, GameText.SpellPinName, GameText.SpellPinDescription, DataLoader.spell_icon_pin, Mi, Spd, Li, (o, su, u) => new Spell_Pin(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, One), C(Spd, One), C(Li, One) });
            // Poltergeist has a literal name. Its Speed label appears three times, and two lines
            // pair mismatched labels and accessors, such as Speed with spell4b_durationtext.
            Sp(297, "Poltergeist", null, DataLoader.spell_icon_poltergeist, Mi, Spd, En, f_ctrl_spell3Function, T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, f_ctrl_damage, f_ctrl_speed), C(Spd, f_ctrl_duration, f_ctrl_thrown_duration), C(En, f_ctrl_cooldown, f_ctrl_globalcooldown) },
                I("Name", f_ctrl_spell4_nametext), I("Speed", f_ctrl_spell4_speedtext), I("Duration", f_ctrl_spell4_durationtext),
                I("Speed", Spd, f_ctrl_spell4b_speedtext), I("Speed", f_ctrl_spell4b_durationtext), I("Duration", f_ctrl_spell4b_sizetext),
                I("Size", f_ctrl_spell4b_densitytext), I("CD", f_ctrl_spell4_cooldowntext), I("GCD", f_ctrl_spell4_globalcooldowntext),
                I("Effect 3", En, f_ctrl_spell4_chargeintext), I("Effect 1", Mi, f_ctrl_spellnewsize));
            // Jinxies Mastery has a null description. Its tooltip has two Effect 2 lines for Dark
            // and no CD or GCD.
            Sp(298, GameText.SpellJinxiesMasteryName, null, DataLoader.spell_icon_jinxies_mastery, Mi, Da, Da, JM_CS, T.Utility, TT.Self, new[] { C(Mi, JM_CD1, JM_CD2), C(Da, JM_CD3, JM_CD4) },
                I("Name", COS_TC1), I("Effect 2", Da, COS_TC2), I("Effect 2", Da, COS_TC3));
            // Torture's description is null.
            Sp(299, GameText.SpellTortureName, null, DataLoader.spell_icon_torture, Mi, Da, Li, CreateTorture, T.Zone, TT.Ground, new[] { C(Mi, TortureFormula1, TortureFormula2), C(Da, TortureFormula3, TortureFormula4), C(Li, TortureFormula5, TortureFormula6) },
                I("Name", TortureNameText), I("Effect 3", Li, TortureComponent2Text), I("Effect 1", Mi, TortureComponent0Text),
                I("Zone Size", TortureBuffPlacerSizeText), I("CD", TortureCooldownText), I("GCD", TortureGlobalCooldownText),
                I("Effect 2", Da, TortureComponent1Text));
            Sp(300, GameText.SpellFusionName, GameText.SpellFusionDescription, DataLoader.spell_icon_fusion, Mi, Da, En, Fusion_Create, T.Damage | T.Projectile, TT.Projectile, new[] { C(Mi, Fusion_Formula1, Fusion_Formula2), C(Da, Fusion_Formula3, Fusion_Formula4), C(En, Fusion_Formula5, Fusion_Formula6) },
                I("Name", Fusion_Name), I("Effect 2", Da, Fusion_Component1Text), I("Speed", Fusion_BulletSpeedText),
                I("Duration", Fusion_DurationText), I("Density", Fusion_DensityText), I("Effect 3", En, Fusion_Component2Text),
                I("Effect 1", Mi, Fusion_Component0Text), I("GCD", Fusion_GlobalCooldownText));
            // Geocurse is Instant and gets CAST_RANGE. Buff 196 gets GeocurseBuffDescriptions.
            Sp(301, GameText.SpellGeocurseName, GameText.SpellGeocurseDescription, DataLoader.spell_icon_geocurse, Mi, Li, Li, (o, su, u) => new Spell_Geocurse(o, su, u), T.Instant, TT.Instant, new[] { C(Mi, One), C(Li, One), C(Li, One) });
            Sp(302, GameText.SpellQuestName, GameText.SpellQuestDescription, DataLoader.spell_icon_quest, Mi, Li, En, Quest_Create, T.Utility, TT.Self, new[] { C(Mi, Quest_Formula1, Quest_Formula2), C(Li, Quest_Formula3, Quest_Formula4) },
                I("Name", Quest_Name), I("Effect 2", Li, Quest_Component1Text), I("CD", Quest_CooldownText), I("GCD", Quest_GlobalCooldownText),
                I("Effect 1", Mi, Quest_Component0Text));
            // Norlanor Surprise uses the NS_CD* formulas and the SEL_TC* texts.
            Sp(303, GameText.SpellNorlanorSurpriseName, null, DataLoader.spell_icon_norlanor_surprise, Mi, En, En, NS_CS, T.Buff, TT.Self, new[] { C(Mi, NS_CD1, NS_CD2), C(En, NS_CD3, NS_CD4) },
                I("Name", SEL_TC1), I("Effect 2", En, SEL_TC2), I("GCD", SEL_TC3), I("Effect 1", Mi, SEL_TC4));
            // Allocate Defenses has four Speed components and an extra Effect line.
            Sp(304, GameText.SpellAllocateDefensesName, GameText.SpellAllocateDefensesDescription, DataLoader.spell_icon_allocate_defenses, Spd, Spd, Spd, CreateAllocateDefenses, T.Buff | T.Instant, TT.Instant, new[] { C(Spd, AllocateDefenses_Component0, AllocateDefenses_Component0Display), C(Spd, AllocateDefenses_Component1, AllocateDefenses_Component1Display), C(Spd, AllocateDefenses_Component2, AllocateDefenses_Component2Display), C(Spd, AllocateDefenses_Component3, AllocateDefenses_Component3Display) },
                I("Name", AllocateDefenses_Name), I("Effect 3", Spd, AllocateDefenses_Component2Text), I("GCD", AllocateDefenses_GlobalCooldownText), I("Effect 1", Spd, AllocateDefenses_Component0Text), I("Effect 2", Spd, AllocateDefenses_Component1Text), I("Effect 4", Spd, AllocateDefenses_Component3Text), I("Effect", AllocateDefenses_EffectText));
            Sp(305, GameText.SpellKnifeName, GameText.SpellKnifeDescription, DataLoader.spell_icon_knife, Spd, Spd, Da, Knife_Create, T.Damage | T.Projectile, TT.Projectile, new[] { C(Spd, Knife_Formula1, Knife_Formula2), C(Spd, Knife_Formula3, Knife_Formula4), C(Da, Knife_Formula5, Knife_Formula6) },
                I("Name", Knife_Name), I("Effect 3", Da, Knife_Component2Text), I("Speed", Knife_BulletSpeedText), I("Duration", Knife_DurationText),
                I("Effect 2", Spd, Knife_Component1Text), I("Density", Knife_DensityText), I("Size", Knife_BulletSizeText), I("CD", Knife_CooldownText),
                I("GCD", Knife_GlobalCooldownText), I("Effect 1", Spd, Knife_Component0Text));
            // At rl = 10, Bungee gives 2 against 1.5, then 0.95 against 0.65. It has no Light
            // component.
            Sp(306, GameText.SpellBungeeName, GameText.SpellBungeeDescription, DataLoader.spell_icon_bungee, Spd, Spd, Li, (o, su, u) => new Spell_Bungee(o, su, u), T.Utility, TT.Self, new[] { C(Spd, rl => 1f + 0.1f * rl, rl => 1f + 0.05f * rl), C(Spd, rl => 0.55f + 0.04f * rl, rl => 0.55f + 0.01f * rl) });
            Sp(307, GameText.SpellRemnantsName, GameText.SpellRemnantsDescription, DataLoader.spell_icon_remnants, Spd, Spd, En, Remnants_Create, T.Utility, TT.Self, new[] { C(Spd, Remnants_Formula1, Remnants_Formula2), C(Spd, Remnants_Formula3, Remnants_Formula4), C(En, Remnants_Formula5, Remnants_Formula6) },
                I("Name", Remnants_Name), I("Effect 2", Spd, Remnants_Component1Text), I("Effect 3", En, Remnants_Component2Text),
                I("CD", Remnants_CooldownText), I("GCD", Remnants_GlobalCooldownText), I("Effect 1", Spd, Remnants_Component0Text));
            // Tranquil Twigs' factory is spell_TranquilTwigs and its helpers are ucd_*.
            Sp(308, GameText.SpellTranquilTwigsName, GameText.SpellTranquilTwigsDescription, DataLoader.spell_icon_tranquil_twigs, Spd, Da, Da, spell_TranquilTwigs, T.Damage | T.Buff | T.Projectile, TT.Projectile, new[] { C(Spd, ucd_Runes_Maximum_Count, ucd_Runes_Power), C(Da, ucd_Attack_Time, ucd_Cooldown), C(Da, ucd_Buff_Duration, ucd_Critical_Strike_Chance) },
                I("Name", ucd_Rune_Keyword), I("Count", Spd, ucd_Rune_Count), I("Speed", ucd_Missile_Speed), I("Density", ucd_Missile_Density),
                I("Size", ucd_Missile_Size), I("CD", ucd_Cooldown_Text), I("GCD", ucd_GCD), I("Time", Da, ucd_Attack_Time_Text), I("Time", ucd_Integration_Time),
                I("Duration", Da, ucd_Buff_Duration_Text));
            Sp(309, GameText.SpellAbsorbName, GameText.SpellAbsorbDescription, DataLoader.spell_icon_absorb, Spd, Da, Li, CreateAbsorb, T.Buff | T.Debuff, TT.Self, new[] { C(Spd, Absorb_Component0, Absorb_Component0Display), C(Da, Absorb_Component1, Absorb_Component1Display), C(Li, Absorb_Component2, Absorb_Component2Display) },
                I("Name", Absorb_Name), I("CD", Absorb_CooldownText), I("GCD", Absorb_GlobalCooldownText), I("Damage Input", Absorb_DebuffDamageInputText), I("Effect 2", Da, Absorb_Component1Text), I("Damage Input", Absorb_BuffDamageInputText), I("Effect 3", Li, Absorb_Component2Text),
                I("Effect 1", Spd, Absorb_Component0Text));
            // Remote Devils has three components, Speed, Dark and Entropy.
            Sp(310, GameText.SpellRemoteDevilsName, GameText.SpellRemoteDevilsDescription, DataLoader.spell_icon_remote_devils, Spd, Da, En, spell_RemoteDevils, T.Damage | T.Projectile, TT.Projectile, new[] { C(Spd, range_RemoteDevils, effect_range_RemoteDevils), C(Da, cooldown_RemoteDevils, max_ep_RemoteDevils), C(En, hitpoint_base_RemoteDevils, control_time_RemoteDevils) },
                I("Name", title_RemoteDevils), I("Effect 1", Spd, v0_RemoteDevils), I("Speed", v1_RemoteDevils), I("Duration", v2_RemoteDevils),
                I("Density", v3_RemoteDevils), I("Effect 2", Da, v7_RemoteDevils), I("CD", v4_RemoteDevils), I("GCD", v5_RemoteDevils),
                I("Effect 3", En, v6_RemoteDevils));
            Sp(311, GameText.SpellElementalTridentName, GameText.SpellElementalTridentDescription, DataLoader.spell_icon_elemental_trident, Spd, Li, Li, (o, su, u) => new Spell_ElementalTrident(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Spd, One), C(Li, One), C(Li, One) });
            // Glacial Wall carries four tags, including Zone and Instant, and gets CAST_RANGE.
            Sp(312, GameText.SpellGlacialWallName, GameText.SpellGlacialWallDescription, DataLoader.spell_icon_glacial_wall, Spd, Li, En, (o, su, u) => new Spell_GlacialWall(o, su, u), T.Damage | T.Zone | T.Projectile | T.Instant, TT.Instant, new[] { C(Spd, rl => 6f + .5f * rl), C(Li, rl => 10 + .8f * rl, rl => 10 + .5f * rl), C(En, rl => 6 + .8f * rl, rl => 6 + .55f * rl) });
            // Howl has two Zone Duration lines.
            Sp(313, GameText.SpellHowlName, GameText.SpellHowlDescription, DataLoader.spell_icon_howl, Spd, En, En, CreateHowl, T.Zone, TT.Ground, new[] { C(Spd, HowlFormula1, HowlFormula2), C(En, HowlFormula3, HowlFormula4), C(En, HowlFormula5, HowlFormula6) },
                I("Name", HowlNameText), I("Zone Duration", HowlBuffPlacerDurationText), I("Effect 1", Spd, HowlComponent0Text), I("CD", HowlCooldownText),
                I("GCD", HowlGlobalCooldownText), I("Effect 2", En, HowlComponent1Text), I("Effect 3", En, HowlComponent2Text),
                I("Zone Duration", HowlBuffPlacerDurationText2));
            // Both of Cowards Cast's second-component formulas fall, but the second falls faster:
            // at rl = 10 they give 0.2 against -0.1. Its tooltip has no Name line, because any
            // given accessor replaces the default set.
            Sp(314, GameText.SpellCowardsCastName, GameText.SpellCowardsCastDescription, DataLoader.spell_icon_cowards_cast, Da, Da, Da, (o, su, u) => new Spell_CowardsCast(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(Da, rl => 12f + 1f * rl, rl => 12f + 0.5f * rl), C(Da, rl => 1.4f - 0.12f * rl, rl => 1.4f - 0.15f * rl) },
                I("CD", CowardsCast_CooldownText), I("GCD", CowardsCast_GlobalCooldownText), I("Effect 2", Da, CowardsCast_Component1Text));
            // Pike Dance's tooltip ends with a Charge line for Light and has no CD or GCD lines.
            Sp(315, GameText.SpellPikeDanceName, GameText.SpellPikeDanceDescription, DataLoader.spell_icon_pike_dance, Da, Da, Li, f_nonerune_spell9function, T.Damage | T.Projectile, TT.Projectile, new[] { C(Da, f_nonerune_firstbullet_speed, f_nonerune_firstbullet_duration), C(Da, f_nonerune_cooldown, f_nonerune_globalcooldown), C(Li, f_nonerune_global_damage, f_nonerune_erasure_damage) },
                I("Name", f_confusion_nametext), I("Effect 1", Da, f_confusion_dmg_mult), I("Speed", f_confusion_speedtext), I("Duration", f_confusion_durationtext),
                I("Density", f_confusion_densitytext), I("Size", f_confusion_sizetext), I("Charge", Li, f_confusion_charge));
            Sp(316, GameText.SpellChakramSweepName, GameText.SpellChakramSweepDescription, DataLoader.spell_icon_chakram_sweep, Da, Da, En, (o, su, u) => new Spell_ChakramSweep(o, su, u), T.Damage | T.Buff | T.Projectile, TT.Projectile, new[] { C(Da, One), C(Da, One), C(En, One) });
            // Liquid Fire's factory is f_bg_spell1Function, and its texts are f_pa_spell2_*.
            Sp(317, "Liquid Fire", null, DataLoader.spell_icon_liquid_fire, Da, Li, Li, f_bg_spell1Function, T.Damage | T.Projectile, TT.Projectile, new[] { C(Da, f_bg_spell1_output, f_bg_spell1_range), C(Li, f_bg_spell1_speed, f_bg_spell1_duration), C(Li, f_bg_spell1_cooldown, f_bg_spell1_globalcooldown) },
                I("Name", f_pa_spell2_nametext), I("Speed", f_pa_spell2_speedtext), I("Duration", f_pa_spell2_durationtext), I("Density", f_pa_spell2_densitytext),
                I("Size", f_pa_spell2_sizetext), I("Effect 1", Da, f_pa_spell2_chargeintext), I("GCD", f_pa_spell2_globalcooldowntext),
                I("Input", Da, f_pa_spell2_inputtext), I("Output", Li, f_pa_spell2_outputpercent));
            // Black Wind's factory is f_none_spell8function and its texts are f_nonerune_*.
            Sp(318, GameText.SpellBlackWindName, GameText.SpellBlackWindDescription, DataLoader.spell_icon_black_wind, Da, Li, En, f_none_spell8function, T.Damage | T.Projectile, TT.Projectile, new[] { C(Da, f_none_per_unit_damage, f_none_splash_output), C(Li, f_none_speed, f_none_duration), C(En, f_none_range_bonus, f_none_affix_duration) },
                I("Name", f_nonerune_nametext), I("Effect 2", Li, f_nonerune_diffdamage), I("Charge", En, f_nonerune_charge), I("Speed", f_nonerune_speed),
                I("Duration", f_nonerune_duration), I("Density", f_nonerune_density), I("CD", f_nonerune_secondbullet_cooldown),
                I("GCD", f_nonerune_secondbullet_globalcooldown), I("Damage Input", f_nonerune_debuff_damagetext), I("Effect 1", Da, f_nonerune_chargeintext));
            Sp(319, GameText.SpellTravellerName, GameText.SpellTravellerDescription, DataLoader.spell_icon_traveller, Da, En, En, CreateTraveller, T.Damage | T.Projectile, TT.Projectile, new[] { C(Da, Traveller_Component0, Traveller_Component0Display), C(En, Traveller_Component1, Traveller_Component1Display), C(En, Traveller_Component2, Traveller_Component2Display) },
                I("Name", Traveller_Name), I("Effect 2", En, Traveller_Component1Text), I("Speed", Traveller_BulletSpeedText), I("Effect 1", Da, Traveller_Component0Text), I("Density", Traveller_DensityText), I("Size", Traveller_BulletSizeText), I("CD", Traveller_CooldownText), I("GCD", Traveller_GlobalCooldownText),
                I("Effect 3", En, Traveller_Component2Text));
            // Fleeting Fortune's factory is ucn_Spell and its helpers are uco_*.
            Sp(320, GameText.SpellFleetingFortuneName, GameText.SpellFleetingFortuneDescription, DataLoader.spell_icon_fleeting_fortune, Li, Li, Li, ucn_Spell, T.Damage | T.Projectile, TT.Projectile, new[] { C(Li, uco_Fire_Speed, uco_Haste_Buff_Duration), C(Li, uco_Damage_Buff_Nonstacking, uco_Damage_Buff_Stacking), C(Li, uco_Speed_Buff_Nonstacking, uco_Speed_Buff_Stacking) },
                I("Name", uco_Rune_Keyword), I("Zone Duration", uco_Haste_Buff_Duration_Text), I("Zone Size", uco_HRS), I("CD", uco_Haste_Cooldown), I("GCD", uco_GCD),
                I("Rate", Li, uco_Fire_Rate), I("Damage Time", Li, uco_Damage_Time), I("Time", Li, uco_Haste_Time), I("Damage Output", uco_Missile_Damage),
                I("Bullet Density", uco_Missile_Density));
            Sp(321, GameText.SpellNerveDamageName, GameText.SpellNerveDamageDescription, DataLoader.spell_icon_nerve_damage, Li, Li, En, CreateNerveDamage, T.Damage | T.Projectile, TT.Projectile, new[] { C(Li, NerveDamage_Component0, NerveDamage_Component0Display), C(Li, NerveDamage_Component1, NerveDamage_Component1Display), C(En, NerveDamage_Component2, NerveDamage_Component2Display) },
                I("Name", NerveDamage_Name), I("Damage", NerveDamage_DamageText), I("Speed", NerveDamage_BulletSpeedText), I("Effect 2", Li, NerveDamage_Component1Text), I("Density", NerveDamage_DensityText), I("Size", NerveDamage_BulletSizeText), I("CD", NerveDamage_CooldownText), I("GCD", NerveDamage_GlobalCooldownText),
                I("Effect 3", En, NerveDamage_Component2Text), I("Effect 1", Li, NerveDamage_Component0Text));
            // Dust Drone uses its Calc pairs and Spell322_ texts.
            Sp(322, GameText.SpellDustDroneName, GameText.SpellDustDroneDescription, DataLoader.spell_icon_dust_drone, Li, En, En, CreateSpell_DustDrone, T.Damage | T.Projectile, TT.Projectile, new[] { C(Li, DustDrone_Calc0A, DustDrone_Calc0B), C(En, DustDrone_Calc1A, DustDrone_Calc1B), C(En, DustDrone_Calc2A, DustDrone_Calc2B) },
                I("Name", Spell322_Name), I("Effect 1", Li, Spell322_Component0), I("Effect 2", En, Spell322_Component1), I("Duration", Spell322_BulletDuration),
                I("Density", Spell322_BulletDensity), I("CD", Spell322_Cooldown), I("GCD", Spell322_GlobalCooldown), I("Effect 3", En, Spell322_Component2));
            // Taze is the last triple spell, with three constant components.
            Sp(323, GameText.SpellTazeName, GameText.SpellTazeDescription, DataLoader.spell_icon_taze, En, En, En, (o, su, u) => new Spell_Taze(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(En, One), C(En, One), C(En, One) });
            // The remaining entries carry N runes and no icon. With null components,
            // component_data stays empty, so their default tooltip is Name, CD and GCD.
            Sp(330, "Race Shade", null, null, N, N, N, CreateRaceShade, T.Damage | T.Projectile, TT.Projectile, null);
            Sp(331, "Event Surprise Assault", null, null, N, N, N, CreateEventSurpriseAssault, T.Damage | T.Projectile, TT.Projectile, null);
            Sp(332, "Dummy", null, null, N, N, N, CreateDummy, T.Utility, TT.Self, null);
            // Guardian entries 367 to 377 each build their own Spell_Guardian class. Only 377 has
            // components.
            Sp(367, "Guardian Electrified Earth Ball", null, null, N, N, N, (o, su, u) => new Spell_Guardian_ElectrifiedEarthBall(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(368, "Guardian Mini Solar Charge", null, null, N, N, N, (o, su, u) => new Spell_Guardian_Mini_SolarCharge(o, su, u), T.Damage | T.Buff | T.Projectile, TT.Projectile, null);
            Sp(369, "Guardian Large Solar Charge", null, null, N, N, N, (o, su, u) => new Spell_Guardian_Large_SolarCharge(o, su, u), T.Damage | T.Buff | T.Projectile, TT.Projectile, null);
            Sp(370, "Guardian Earth Spike", null, null, N, N, N, (o, su, u) => new Spell_Guardian_Earth_Spike(o, su, u), T.Damage | T.Projectile | T.Instant, TT.Instant, null);
            Sp(371, "Guardian Bouncing Boulder", null, null, N, N, N, (o, su, u) => new Spell_Guardian_BouncingBoulder(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(372, "Guardian Mini Meteor", null, null, N, N, N, (o, su, u) => new Spell_Guardian_MiniMeteor(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(373, "Guardian Overcharged Mini Meteor", null, null, N, N, N, (o, su, u) => new Spell_Guardian_Overcharged_MiniMeteor(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(374, "Guardian Stone Line", null, null, N, N, N, (o, su, u) => new Spell_Guardian_StoneLine(o, su, u), T.Utility, TT.Self, null);
            Sp(375, "Guardian Mass Earth Spike", null, null, N, N, N, (o, su, u) => new Spell_Guardian_Mass_Earth_Spike(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(376, "Guardian Mass Maze Earth Spike", null, null, N, N, N, (o, su, u) => new Spell_Guardian_MassMaze_Earth_Spike(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(377, "Guardian Fusion", null, null, N, N, N, (o, su, u) => new Spell_Guardian_Fusion(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(N, One), C(N, One), C(N, One) });
            Sp(409, "Trait Excess Energy", null, null, N, N, N, CreateTraitExcessEnergy, T.Damage | T.Projectile, TT.Projectile, null);
            Sp(413, "Rumble", null, null, N, N, N, (o, su, u) => new Spell_Rumble(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(414, "Trait Earthborn", null, null, N, N, N, (o, su, u) => new Trait_Earthborn_Spell(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(415, "Arrow Shot", null, null, N, N, N, (o, su, u) => new Spell_Arrow_Shot(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(416, "Earth Bomb", null, null, N, N, N, (o, su, u) => new Spell_Earth_Bomb(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(417, "Fairy Bomb", null, null, N, N, N, (o, su, u) => new Spell_Fairy_Bomb(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(418, "Flame Bomb", null, null, N, N, N, (o, su, u) => new Spell_Flame_Bomb(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(419, "Ice Bomb", null, null, N, N, N, (o, su, u) => new Spell_Ice_Bomb(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(420, "Shock Bomb", null, null, N, N, N, (o, su, u) => new Spell_Shock_Bomb(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(421, "Speed Bomb", null, null, N, N, N, (o, su, u) => new Spell_Speed_Bomb(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(426, "Living Statues", null, null, N, N, N, (o, su, u) => new Living_Statues_Spell(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            // Trait Holy Crusader's factory is null, so calling its CreateInstance would throw a
            // NullReferenceException; 478 and 488 are the same.
            Sp(429, "Trait Holy Crusader", null, null, N, N, N, null, T.Utility, TT.Self, null);
            Sp(430, "Trait Arcane Guardian", null, null, N, N, N, (o, su, u) => new Trait_Arcane_Guardian_Spell(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(431, "Trait Static Skin", null, null, N, N, N, (o, su, u) => new Trait_Static_Skin_Spell(o, su, u), T.Damage | T.Beam, TT.Projectile, null);
            Sp(432, "Shrine Teleport", null, null, N, N, N, (o, su, u) => new Spell_Shrine_Teleport(o, su, u), T.Utility, TT.Self, null);
            Sp(433, "Summon Shrine", null, null, N, N, N, (o, su, u) => new Spell_Summon_Shrine(o, su, u), T.Utility, TT.Self, null);
            Sp(434, "Summon Enemy", null, null, N, N, N, (o, su, u) => new Spell_Summon_Enemy(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(445, "Throwing Star", null, null, N, N, N, (o, su, u) => new Spell_Throwing_Star(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            // Dark Parasite, Vispers Dark Offering and Dark Launcher have N components with
            // constant formulas.
            Sp(446, "Dark Parasite", null, null, N, N, N, (o, su, u) => new Spell_Dark_Parasite(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(N, One), C(N, One), C(N, One) });
            Sp(447, "Vispers Dark Offering", null, null, N, N, N, (o, su, u) => new Spell_VispersDarkOffering(o, su, u), T.Utility, TT.Self, new[] { C(N, One), C(N, One) });
            Sp(448, "Dark Launcher", null, null, N, N, N, (o, su, u) => new Spell_Dark_Launcher(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(N, One) });
            Sp(449, "Summon Dark Launcher", null, null, N, N, N, (o, su, u) => new Spell_Summon_Dark_Launcher(o, su, u), T.Utility, TT.Self, null);
            Sp(457, "Floor10Powerbolt", null, null, N, N, N, (o, su, u) => new Spell_Floor10Powerbolt(o, su, u), T.Damage | T.Beam, TT.Projectile, null);
            Sp(458, "Floor10Mini Meteor", null, null, N, N, N, (o, su, u) => new Spell_Floor10MiniMeteor(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(459, "Floor10Karins Whirlpool", null, null, N, N, N, (o, su, u) => new Spell_Floor10KarinsWhirlpool(o, su, u), T.Zone, TT.Ground, null);
            Sp(460, "Floor10Nacreouss Clouds", null, null, N, N, N, (o, su, u) => new Spell_Floor10NacreoussClouds(o, su, u), T.Zone, TT.Ground, new[] { C(N, One), C(N, One), C(N, One) });
            Sp(474, "Challenge Surprisiest Assault", null, null, N, N, N, (o, su, u) => new Challenge_Surprisiest_Assault_Spell(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(475, "Challenge Surprisiest Assault Pusher", null, null, N, N, N, (o, su, u) => new Challenge_Surprisiest_Assault_Pusher_Spell(o, su, u), T.Utility, TT.Self, null);
            Sp(476, "Challenge Surprisiest Assault Firestorm", null, null, N, N, N, (o, su, u) => new Challenge_Surprisiest_Assault_Firestorm_Spell(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(477, "Master Spell", null, null, N, N, N, (o, su, u) => new Spell_MasterSpell(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(478, "Tranquil Twig Single", null, null, N, N, N, null, T.Utility, TT.Self, null);
            Sp(479, "Stone Devil Flower", null, null, N, N, N, (o, su, u) => new Spell_Stone_Devil_Flower(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(480, "Thorn Bush Circle", null, null, N, N, N, (o, su, u) => new Spell_ThornBush_Circle(o, su, u), T.Utility, TT.Self, null);
            Sp(481, "Poisongedden Branch", null, null, N, N, N, (o, su, u) => new Spell_Poisongedden_Branch(o, su, u), T.Damage | T.Projectile, TT.Projectile, new[] { C(N, One) });
            Sp(482, "ROBOverdrive", null, null, N, N, N, (o, su, u) => new Spell_ROBOverdrive(o, su, u), T.Damage | T.Buff, TT.Self, null);
            Sp(483, "Vine Grab", null, null, N, N, N, (o, su, u) => new Spell_VineGrab(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(487, "Challenge Hallway Helix", null, null, N, N, N, (o, su, u) => new Challenge_Hallway_Helix_Spell(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(488, "Eruption Warlock Blast", null, null, N, N, N, null, T.Utility, TT.Self, null);
            Sp(489, "Flaming Bone Toss", null, null, N, N, N, (o, su, u) => new Spell_FlamingBoneToss(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(498, "Divine Healing", null, null, N, N, N, (o, su, u) => new Spell_DivineHealing(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(499, "Shadow Bats", null, null, N, N, N, (o, su, u) => new Spell_ShadowBats(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            // Enemy spells whose data no SpellData class has filled yet at start (the bestiary builds every enemy then);
            // a boss's SpellData replaces its entries when its handler loads.
            Sp(325, "SpeedBoss1 TripleIcebolt", null, null, N, N, N, (o, su, u) => new Spell_SpeedBoss1_TripleIcebolt(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            // Each boss entry tags T.Damage | T.Projectile with Projectile targetting, whatever
            // the spell class does.
            Sp(327, "SpeedBoss1 MazeExplosion", null, null, N, N, N, (o, su, u) => new Spell_SpeedBoss1_MazeExplosion(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(328, "Mini Phoenix Mid Fractals", null, null, N, N, N, (o, su, u) => new Spell_Mini_Phoenix_Mid_Fractals(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(334, "Phoenix Matriarch Dinixias Stars", null, null, N, N, N, (o, su, u) => new Spell_Phoenix_Matriarch_Dinixias_Stars(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(335, "Phoenix Matriarch Magma Lazer", null, null, N, N, N, (o, su, u) => new Spell_Phoenix_Matriarch_Magma_Lazer(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(336, "Phoenix Matriarch Firebrand Spree", null, null, N, N, N, (o, su, u) => new Spell_Phoenix_Matriarch_Firebrand_Spree(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(337, "Phoenix Matriarch Blazing Dash", null, null, N, N, N, (o, su, u) => new Spell_Phoenix_Matriarch_Blazing_Dash(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(338, "Phoenix Matriarch Brimstone", null, null, N, N, N, (o, su, u) => new Spell_Phoenix_Matriarch_Brimstone(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(339, "Phoenix Matriarch Hellfire Enchantment Trigger", null, null, N, N, N, (o, su, u) => new Spell_Phoenix_Matriarch_Hellfire_Enchantment_Trigger(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(340, "Ancient Laboratory Powerbolt", null, null, N, N, N, (o, su, u) => new Spell_Ancient_Laboratory_Powerbolt(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(342, "Ancient Laboratory Shock Devil", null, null, N, N, N, (o, su, u) => new Spell_Ancient_Laboratory_Shock_Devil(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(343, "Ancient Laboratory Violent Storm", null, null, N, N, N, (o, su, u) => new Spell_Ancient_Laboratory_Violent_Storm(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(344, "Ancient Laboratory Elemental Mine", null, null, N, N, N, (o, su, u) => new Spell_Ancient_Laboratory_Elemental_Mine(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(345, "Ancient Laboratory Knarksons Shock Jabs", null, null, N, N, N, (o, su, u) => new Spell_Ancient_Laboratory_Knarksons_Shock_Jabs(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(346, "Ancient Laboratory Cataclysm", null, null, N, N, N, (o, su, u) => new Spell_Ancient_Laboratory_Cataclysm(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(347, "Ancient Laboratory Paralyze", null, null, N, N, N, (o, su, u) => new Spell_Ancient_Laboratory_Paralyze(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(349, "Maniacal Jester Mind Spike", null, null, N, N, N, (o, su, u) => new Spell_Maniacal_Jester_Mind_Spike(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(351, "Maniacal Jester Remote Devils", null, null, N, N, N, (o, su, u) => new Spell_Maniacal_Jester_Remote_Devils(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(352, "Maniacal Jester Knife", null, null, N, N, N, (o, su, u) => new Spell_Maniacal_Jester_Knife(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(353, "Maniacal Jester Arcane Watchers", null, null, N, N, N, (o, su, u) => new Spell_Maniacal_Jester_Arcane_Watchers(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(354, "Maniacal Jester Reality Shift", null, null, N, N, N, (o, su, u) => new Spell_Maniacal_Jester_Reality_Shift(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(355, "Maniacal Jester Ball", null, null, N, N, N, (o, su, u) => new Spell_Maniacal_Jester_Ball(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(356, "GlobuleBoss Droplet", null, null, N, N, N, (o, su, u) => new Spell_GlobuleBoss_Droplet(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(357, "GlobuleBoss Splash", null, null, N, N, N, (o, su, u) => new Spell_GlobuleBoss_Splash(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(358, "GlobuleBoss Icebolt", null, null, N, N, N, (o, su, u) => new Spell_GlobuleBoss_Icebolt(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(361, "GlobuleBoss Waterfall", null, null, N, N, N, (o, su, u) => new Spell_GlobuleBoss_Waterfall(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(362, "GlobuleBoss Bubble", null, null, N, N, N, (o, su, u) => new Spell_GlobuleBoss_Bubble(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(363, "GlobuleBoss BitingEchoes", null, null, N, N, N, (o, su, u) => new Spell_GlobuleBoss_BitingEchoes(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(364, "SpeedBoss1 TimeBubble", null, null, N, N, N, (o, su, u) => new Spell_SpeedBoss1_TimeBubble(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(365, "SpeedBoss1 KineticBoltTrident", null, null, N, N, N, (o, su, u) => new Spell_SpeedBoss1_KineticBoltTrident(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(378, "FallenPaladins Magic Missile", null, null, N, N, N, (o, su, u) => new Spell_FallenPaladins_Magic_Missile(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(379, "FallenPaladins Magic Missile Splash", null, null, N, N, N, (o, su, u) => new Spell_FallenPaladins_Magic_Missile_Splash(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(380, "FallenPaladins DivineGuidance", null, null, N, N, N, (o, su, u) => new Spell_FallenPaladins_DivineGuidance(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(382, "FallenPaladins Light Snare", null, null, N, N, N, (o, su, u) => new Spell_FallenPaladins_Light_Snare(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(383, "FallenPaladins Lightwave", null, null, N, N, N, (o, su, u) => new Spell_FallenPaladins_Lightwave(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(384, "FallenPaladins LightSword", null, null, N, N, N, (o, su, u) => new Spell_FallenPaladins_LightSword(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(385, "FallenPaladins Homeward Bound Spree", null, null, N, N, N, (o, su, u) => new Spell_FallenPaladins_Homeward_Bound_Spree(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(386, "FallenPaladins HartingsRadiance", null, null, N, N, N, (o, su, u) => new Spell_FallenPaladins_HartingsRadiance(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(387, "FallenPaladins LastChance", null, null, N, N, N, (o, su, u) => new Spell_FallenPaladins_LastChance(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(390, "Shadow Wraith ObsidianCloud", null, null, N, N, N, (o, su, u) => new Spell_Shadow_Wraith_ObsidianCloud(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(391, "Shadow Wraith UnholyDevil", null, null, N, N, N, (o, su, u) => new Spell_Shadow_Wraith_UnholyDevil(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(392, "BoneSpikeLine", null, null, N, N, N, (o, su, u) => new Spell_BoneSpikeLine(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(393, "Bone Sword", null, null, N, N, N, (o, su, u) => new Spell_Bone_Sword(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(394, "BoneSpikeCircle", null, null, N, N, N, (o, su, u) => new Spell_BoneSpikeCircle(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(395, "BoneSpikeSnake", null, null, N, N, N, (o, su, u) => new Spell_BoneSpikeSnake(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(396, "Bonetrops", null, null, N, N, N, (o, su, u) => new Spell_Bonetrops(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(397, "BoneToss", null, null, N, N, N, (o, su, u) => new Spell_BoneToss(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(398, "Arrow", null, null, N, N, N, (o, su, u) => new Spell_Arrow(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(399, "Hatchet", null, null, N, N, N, (o, su, u) => new Spell_Hatchet(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(400, "Hatchet Volley", null, null, N, N, N, (o, su, u) => new Spell_Hatchet_Volley(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(401, "Challenge Surprisier Assault Spell", null, null, N, N, N, (o, su, u) => new Challenge_Surprisier_Assault_Spell(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(402, "Winds Grace", null, null, N, N, N, (o, su, u) => new Spell_Winds_Grace(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(403, "Wild Burst Spell", null, null, N, N, N, (o, su, u) => new Trait_Wild_Burst_Spell(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(404, "Lava Goo", null, null, N, N, N, (o, su, u) => new Spell_Lava_Goo(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(405, "Magma Bomb", null, null, N, N, N, (o, su, u) => new Spell_Magma_Bomb(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(406, "Molten Spike", null, null, N, N, N, (o, su, u) => new Spell_Molten_Spike(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(407, "Flame Gate", null, null, N, N, N, (o, su, u) => new Spell_Flame_Gate(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(408, "Shadow Wraith WanderingSpirit", null, null, N, N, N, (o, su, u) => new Spell_Shadow_Wraith_WanderingSpirit(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(410, "EarthBoss2 Wall Spell", null, null, N, N, N, (o, su, u) => new Spell_EarthBoss2_Wall_Spell(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(411, "EarthBoss2 Stone Devil", null, null, N, N, N, (o, su, u) => new Spell_EarthBoss2_Stone_Devil(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(412, "EarthBoss2 FairyExplosion", null, null, N, N, N, (o, su, u) => new Spell_EarthBoss2_FairyExplosion(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(422, "AirBoss1 Powerbolt", null, null, N, N, N, (o, su, u) => new Spell_AirBoss1_Powerbolt(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(423, "AirBoss1 PoisonCloud", null, null, N, N, N, (o, su, u) => new Spell_AirBoss1_PoisonCloud(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(424, "AirBoss1 Airpool", null, null, N, N, N, (o, su, u) => new Spell_AirBoss1_Airpool(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(425, "AirBoss1 Clouds", null, null, N, N, N, (o, su, u) => new Spell_AirBoss1_Clouds(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(427, "AirBoss1 Flow", null, null, N, N, N, (o, su, u) => new Spell_AirBoss1_Flow(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(428, "AirBoss1 FlameCloud", null, null, N, N, N, (o, su, u) => new Spell_AirBoss1_FlameCloud(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(435, "AirBoss2 Hail", null, null, N, N, N, (o, su, u) => new Spell_AirBoss2_Hail(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(436, "AirBoss2 Spark", null, null, N, N, N, (o, su, u) => new Spell_AirBoss2_Spark(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(437, "AirBoss2 Pin Splash", null, null, N, N, N, (o, su, u) => new Spell_AirBoss2_Pin_Splash(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(438, "AirBoss2 SandSpray Swirl", null, null, N, N, N, (o, su, u) => new Spell_AirBoss2_SandSpray_Swirl(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(439, "AirBoss2 FreezingRain", null, null, N, N, N, (o, su, u) => new Spell_AirBoss2_FreezingRain(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(440, "AirBoss2 IceStorm", null, null, N, N, N, (o, su, u) => new Spell_AirBoss2_IceStorm(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(441, "AirBoss2 PressureBlast", null, null, N, N, N, (o, su, u) => new Spell_AirBoss2_PressureBlast(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(442, "AirBoss2 Flow", null, null, N, N, N, (o, su, u) => new Spell_AirBoss2_Flow(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(443, "AirBoss2 Blowout", null, null, N, N, N, (o, su, u) => new Spell_AirBoss2_Blowout(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(444, "AirBoss2 Flickerstorm", null, null, N, N, N, (o, su, u) => new Spell_AirBoss2_Flickerstorm(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(450, "DarkBoss2 Icebolt", null, null, N, N, N, (o, su, u) => new Spell_DarkBoss2_Icebolt(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(451, "DarkBoss2 Lightwave", null, null, N, N, N, (o, su, u) => new Spell_DarkBoss2_Lightwave(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(452, "DarkBoss2 Sandstorm", null, null, N, N, N, (o, su, u) => new Spell_DarkBoss2_Sandstorm(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(453, "DarkBoss2 Kindle", null, null, N, N, N, (o, su, u) => new Spell_DarkBoss2_Kindle(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(454, "DarkBoss2 KineticBolt", null, null, N, N, N, (o, su, u) => new Spell_DarkBoss2_KineticBolt(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(455, "DarkBoss2 CosmicStar", null, null, N, N, N, (o, su, u) => new Spell_DarkBoss2_CosmicStar(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(456, "DarkBoss2 Shred", null, null, N, N, N, (o, su, u) => new Spell_DarkBoss2_Shred(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(461, "FinalBoss MagmaLazer", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_MagmaLazer(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(462, "FinalBoss Crystal Sphere", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_Crystal_Sphere(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(463, "FinalBoss AquaDevils", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_AquaDevils(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(464, "FinalBoss Vacuum", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_Vacuum(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(465, "FinalBoss DarkScythe", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_DarkScythe(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(466, "FinalBoss Lights Nova", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_Lights_Nova(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(467, "FinalBoss Beacon", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_Beacon(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(468, "FinalBoss ForkedLightning", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_ForkedLightning(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(469, "FinalBoss AmethystGuardiansPower", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_AmethystGuardiansPower(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(470, "FinalBoss AmethystGuardian", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_AmethystGuardian(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(471, "EarthBoss2 Poisongedden", null, null, N, N, N, (o, su, u) => new Spell_EarthBoss2_Poisongedden(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(472, "FinalBoss WispySplash", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_WispySplash(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(473, "FinalBoss Zorphans Grasp", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_Zorphans_Grasp(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(484, "EarthBoss2 Large SandSpray", null, null, N, N, N, (o, su, u) => new Spell_EarthBoss2_Large_SandSpray(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(490, "Electro Web", null, null, N, N, N, (o, su, u) => new Spell_Electro_Web(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(491, "Ninja Star Fan", null, null, N, N, N, (o, su, u) => new Spell_Ninja_Star_Fan(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(492, "Metal Chakram Sweep", null, null, N, N, N, (o, su, u) => new Spell_Metal_Chakram_Sweep(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(493, "Ninja Wall Spear", null, null, N, N, N, (o, su, u) => new Spell_Ninja_Wall_Spear(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(494, "Ninja Static Arrow", null, null, N, N, N, (o, su, u) => new Spell_Ninja_Static_Arrow(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(495, "Ninja Master Spell", null, null, N, N, N, (o, su, u) => new Spell_Ninja_Master_Spell(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(496, "MetalBoss EntropicTeleport", null, null, N, N, N, (o, su, u) => new Spell_MetalBoss_EntropicTeleport(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(497, "Metal Shocker", null, null, N, N, N, (o, su, u) => new Spell_Metal_Shocker(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(500, "Goo Trail", null, null, N, N, N, (o, su, u) => new Spell_GooTrail(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(501, "Poison Cataclysm", null, null, N, N, N, (o, su, u) => new Spell_PoisonCataclysm(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(502, "Poison Explosion", null, null, N, N, N, (o, su, u) => new Spell_PoisonExplosion(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(503, "Goo Laser", null, null, N, N, N, (o, su, u) => new Spell_GooLaser(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(504, "Undead Wall", null, null, N, N, N, (o, su, u) => new Spell_UndeadWall(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(505, "Outwards Devils", null, null, N, N, N, (o, su, u) => new Spell_OutwardsDevils(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(506, "Stop Devils", null, null, N, N, N, (o, su, u) => new Spell_StopDevils(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(507, "Statue Devils", null, null, N, N, N, (o, su, u) => new Spell_StatueDevils(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(508, "Slow Devils", null, null, N, N, N, (o, su, u) => new Spell_SlowDevils(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(509, "Devil Returner", null, null, N, N, N, (o, su, u) => new Spell_Devil_Returner(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(510, "Ice Storm", null, null, N, N, N, (o, su, u) => new Spell_Phoenix_IceStorm(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            Sp(511, "Light Sphere", null, null, N, N, N, (o, su, u) => new Spell_FinalBoss_LightSphere(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            // Index 512 is the last slot set. Gaps such as 326, 329, 333, 341, 348, 350, 359, 360
            // and 366 are not written by DefaultSpells.
            Sp(512, "Hasty Glow", null, null, N, N, N, (o, su, u) => new Spell_SpeedBoss1_Hasty_Glow(o, su, u), T.Damage | T.Projectile, TT.Projectile, null);
            // These sixteen are Instant-targetted. Other Instant spells, such as 39, 73, 102 and
            // 112, keep the cast_range a new SpellData has.
            foreach (int i in new[] { 58, 100, 159, 162, 183, 189, 216, 237, 242, 251, 263, 264, 273, 301, 304, 312 }) MasterSpellObject.master_spell_list[i].cast_range = CAST_RANGE;
        }

        private static void DefaultBullets()
        {
            // Bullet indices not listed, such as 75 to 78, 231 to 259 and 271 to 298, are left
            // untouched.
            Ids(Bu, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 74, 79, 80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95, 96, 97, 98, 99, 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119, 120, 121, 122, 123, 124, 125, 126, 127, 128, 129, 130, 131, 132, 133, 134, 135, 136, 137, 138, 139, 140, 141, 142, 143, 144, 145, 146, 147, 148, 149, 150, 151, 152, 153, 154, 155, 156, 157, 158, 159, 160, 161, 162, 163, 164, 165, 166, 167, 168, 169, 170, 171, 172, 173, 174, 175, 176, 177, 178, 179, 180, 181, 182, 183, 184, 185, 186, 187, 188, 189, 190, 191, 192, 193, 194, 195, 196, 197, 198, 199, 200, 201, 202, 203, 204, 205, 206, 207, 208, 209, 210, 211, 212, 213, 214, 215, 216, 217, 218, 219, 220, 221, 222, 223, 224, 225, 226, 227, 228, 229, 230, 260, 261, 262, 263, 264, 265, 266, 267, 268, 269, 270, 299, 300, 301, 302, 303, 304, 305, 306, 307, 308, 309, 310, 311, 312, 313, 314, 315, 316, 317, 324, 325, 326, 327, 328, 329, 330, 332, 333, 334, 335, 336, 337, 338, 341, 343, 344, 354, 356, 357, 358, 366, 375, 376, 377, 378, 379, 380, 381, 382, 383, 384, 385, 386, 387, 389, 390, 391, 392, 400, 401, 402, 403, 404, 405, 406, 407, 408, 409, 410, 412);
        }

        private static void DefaultBuffs()
        {
            // b is reused for each callback assignment that follows.
            BuffData b;
            // Buff gaps include 88 to 90, 235 to 240, 242 to 250 and 269 to 285. Fb is used only
            // on listed indices.
            Ids(Bf, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 79, 80, 81, 82, 83, 84, 85, 86, 87, 91, 92, 93, 94, 95, 96, 97, 98, 99, 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119, 120, 121, 122, 123, 124, 125, 126, 127, 128, 129, 130, 131, 132, 133, 134, 135, 136, 137, 138, 139, 140, 141, 142, 143, 144, 145, 146, 147, 148, 149, 150, 151, 152, 153, 154, 155, 156, 157, 158, 159, 160, 161, 162, 163, 164, 165, 166, 167, 168, 169, 170, 171, 172, 173, 174, 175, 176, 177, 178, 179, 180, 181, 182, 183, 184, 185, 186, 187, 188, 189, 190, 191, 192, 193, 194, 195, 196, 197, 198, 199, 200, 201, 202, 203, 204, 205, 206, 207, 208, 209, 210, 211, 212, 213, 214, 215, 216, 217, 218, 219, 220, 221, 222, 223, 224, 225, 226, 227, 228, 229, 230, 231, 232, 233, 234, 241, 251, 252, 253, 254, 255, 256, 261, 262, 263, 264, 265, 266, 267, 268, 286, 287, 288, 289, 290, 291, 292, 293, 295, 296, 297, 298, 299, 301, 302, 303, 304, 305, 306, 307, 308, 312, 313, 314, 315, 316, 317, 321, 322, 323, 324, 325, 331, 335, 336, 337, 338, 339, 340, 342, 343, 344, 345, 346, 347, 348, 350, 351, 352, 353, 354, 355, 356, 358);
            // Buffs not listed keep BuffData's initial buffType. Room buffs 67, 71, 73, 75 and 77
            // are not listed.
            foreach (int i in new[] { 20, 21, 22, 23, 24, 26, 27, 30, 31, 32, 33, 35, 36, 37, 40, 49, 54, 55, 60, 62, 64, 65, 66, 68, 69, 70, 72, 74, 76, 78, 79, 80, 81, 82, 83, 84, 85, 86, 87, 91, 93, 94, 95, 96, 97, 99, 101, 103, 108, 109, 110, 113, 114, 116, 117, 118, 119, 124, 125, 128, 129, 131, 132, 133, 137, 138, 139, 140, 141, 142, 143, 144, 145, 146, 147, 149, 151, 152, 153, 155, 158, 159, 160, 163, 167, 168, 169, 170, 173, 174, 176, 178, 181, 182, 186, 188, 191, 194, 195, 196, 200, 205, 207, 209, 210, 224, 225, 234, 241, 262, 263, 266, 268, 286, 297, 299, 303, 305, 306, 307, 308, 315, 317, 325, 342, 347, 350, 355, 356 }) Fb(i).buffType = Enums.BuffType.Debuff;
            // from_placer and duration are set together. Some of these, such as 322, are also made
            // permanent later.
            foreach (int i in new[] { 3, 14, 18, 21, 22, 25, 27, 38, 64, 65, 91, 93, 97, 100, 102, 103, 106, 109, 111, 122, 124, 125, 128, 132, 141, 144, 145, 146, 147, 153, 155, 160, 172, 181, 195, 202, 203, 205, 208, 225, 306, 307, 317, 322, 344, 346, 347, 351, 355 }) { Fb(i).from_placer = true; Fb(i).buff_duration = BUFFPLACER_BUFF_DURATION; }
            // Room buffs run after the from_placer loop. None of them overlaps it, so 0.2 s holds.
            RoomBuff(66, DataLoader.buff_icon_movespeed_decrease, RoomMoveSlowBuffPowerLevel);
            RoomBuff(67, DataLoader.buff_icon_movespeed_increase, RoomMoveFastBuffPowerLevel);
            RoomBuff(68, DataLoader.buff_icon_cooldown_decrease, RoomCooldownDownBuffPowerLevel);
            RoomBuff(69, DataLoader.buff_icon_cooldown_increase, RoomCooldownUpBuffPowerLevel);
            RoomBuff(70, DataLoader.buff_icon_density_down, RoomUnitDensityDownBuffPowerLevel);
            RoomBuff(71, DataLoader.buff_icon_density_up, RoomUnitDensityUpBuffPowerLevel);
            RoomBuff(72, DataLoader.buff_icon_bullet_density_down, RoomBulletDensityDownBuffPowerLevel);
            RoomBuff(73, DataLoader.buff_icon_bullet_density_up, RoomBulletDensityUpBuffPowerLevel);
            RoomBuff(74, DataLoader.buff_icon_bullet_duration_down, RoomBulletDurationDownBuffPowerLevel);
            RoomBuff(75, DataLoader.buff_icon_bullet_duration_up, RoomBulletDurationUpBuffPowerLevel);
            RoomBuff(76, DataLoader.buff_icon_bullet_speed_down, RoomBulletSpeedDownBuffPowerLevel);
            RoomBuff(77, DataLoader.buff_icon_bullet_speed_up, RoomBulletSpeedUpBuffPowerLevel);
            RoomBuff(78, DataLoader.buff_icon_water_down, RoomWaterRuneBuffPowerLevel);
            RoomBuff(79, DataLoader.buff_icon_fire_down, RoomFireRuneBuffPowerLevel);
            RoomBuff(80, DataLoader.buff_icon_air_down, RoomAirRuneBuffPowerLevel);
            RoomBuff(81, DataLoader.buff_icon_earth_down, RoomEarthRuneBuffPowerLevel);
            RoomBuff(82, DataLoader.buff_icon_shock_down, RoomShockRuneBuffPowerLevel);
            RoomBuff(83, DataLoader.buff_icon_mind_down, RoomMindRuneBuffPowerLevel);
            RoomBuff(84, DataLoader.buff_icon_dark_down, RoomDarkRuneBuffPowerLevel);
            RoomBuff(85, DataLoader.buff_icon_light_down, RoomLightRuneBuffPowerLevel);
            RoomBuff(86, DataLoader.buff_icon_speed_down, RoomSpeedRuneBuffPowerLevel);
            RoomBuff(87, DataLoader.buff_icon_entropy_down, RoomEntropyRuneBuffPowerLevel);
            // Callbacks are set on fields of the entries just made, so they must follow Ids(Bf).
            b = Fb(0); b.callback_applied = ApplyBuff_Hitman;
            b = Fb(1); b.callback_applied = ApplyBuff_GhostAssassin;
            b = Fb(2); b.callback_applied = ApplyBuff_DeificAssassin;
            b = Fb(4); b.callback_step = Runers.Objects.Buffs.Spell_Highwayman_Buff.BuffCallback;
            b = Fb(5); b.callback_applied = ApplyBuff_SwampMummy;
            // Each reaction is paired with its reaction_type; OnHit here.
            b = Fb(6); b.reaction = Runers.Objects.Buffs.Spell_Ancient_Mummy_Buff.Reaction; b.reaction_type = Buff.BuffReactionType.OnHit; b.callback_applied = ApplyBuff_AncientMummy;
            b = Fb(7); b.reaction = Runers.Objects.Buffs.Spell_Martyr_Buff.MartyrBuffOnHit; b.reaction_type = Buff.BuffReactionType.OnHit; b.callback_applied = ApplyBuff_Martyr;
            b = Fb(12); b.reaction = Runers.Objects.Buffs.Spell_Soldier_Buff.SoldierBuffOnHit; b.reaction_type = Buff.BuffReactionType.OnHit; b.callback_applied = ApplyBuff_Soldier;
            b = Fb(13); b.reaction = Runers.Objects.Buffs.Spell_Barbarian_Buff.BarbarianBuffOnHit; b.reaction_type = Buff.BuffReactionType.OnHit; b.callback_applied = ApplyBuff_Barbarian;
            b = Fb(30); b.callback_applied = Slow_Burn_DefaultDebuff;
            b = Fb(34); b.update_descriptions = ChaosWillBuffDescriptions;
            b = Fb(51); b.update_descriptions = HexBlastBuffDescriptions;
            b = Fb(58); b.callback_step = Runers.Objects.Buffs.Spell_PowerPack_Buff.StepFunction; b.callback_applied = ApplyBuff_PowerPack;
            // Flash Freeze pairs an applied callback with a removed one.
            b = Fb(94); b.callback_applied = Runers.Objects.Buffs.Spell_FlashFreeze_Buff.ApplyCallback; b.callback_removed = Runers.Objects.Buffs.Spell_FlashFreeze_Buff.RemoveCallback;
            b = Fb(104); b.callback_applied = Cull_DefaultDebuff;
            b = Fb(114); b.reaction = Runers.Objects.Buffs.Spell_MindSap_Buff.BuffReactionOnShoot; b.reaction_type = Buff.BuffReactionType.OnShoot; b.callback_applied = MS_PABC1;
            b = Fb(120); b.callback_step = unn_Effect_Step1;
            b = Fb(121); b.callback_step = unn_Effect_Step2;
            b = Fb(123); b.callback_step = Runers.Objects.Buffs.Spell_ForcePulse_Buff.StepCallback; b.callback_applied = CONFIGURE_BUFF;
            b = Fb(129); b.update_descriptions = FlashChillBuffDescriptions;
            b = Fb(131); b.callback_tick = Runers.Objects.Buffs.Spell_Contagion_Buff.SpreadBuff;
            b = Fb(134); b.callback_applied = singularity_hurt_buffwork_function_Singularity;
            b = Fb(135); b.callback_applied = singularity_caster_buffwork_function_Singularity;
            b = Fb(140); b.callback_removed = Runers.Objects.Buffs.Spell_MagmaMite_Buff.RemovedCallback;
            // Icon follows the description function, so slot 0 exists for it.
            b = Fb(148); b.callback_step = Runers.Objects.Buffs.Spell_UnstableStrength_Buff.StepCB; b.update_descriptions = UnstableStrengthBuffDescriptions; Icon(b, DataLoader.buff_icon_offense_up);
            b = Fb(154); b.callback_step = Runers.Objects.Buffs.Spell_TimeFlux_Buff.BuffStep; b.update_descriptions = TF_PABC1;
            b = Fb(158); b.callback_step = Runers.Objects.Buffs.Spell_SandSpray_Buff.StepCB; b.callback_applied = SPELL4_CONFIGURE_BUFF;
            b = Fb(165); b.callback_removed = Runers.Objects.Buffs.Spell_ChaosSlumber_Buff.CallbackRemoved;
            b = Fb(166); b.callback_applied = SoulBreach_BuffCallback;
            b = Fb(172); b.callback_applied = Runers.Objects.Buffs.Spell_HartingsRadiance_Buff.CallBackApplied;
            b = Fb(177); b.callback_applied = Meditate_OnBuff;
            b = Fb(178); b.callback_tick = Runers.Objects.Buffs.Spell_Saplings_Buff.TickCB; b.callback_removed = Runers.Objects.Buffs.Spell_Saplings_Buff.CBRemoved; b.update_descriptions = LIFE_CONFIGURE_BUFF;
            b = Fb(190); b.callback_tick = Runers.Objects.Buffs.Spell_Hot_Feet_Caster_Buff.SpreadBuff;
            b = Fb(191); b.callback_tick = Runers.Objects.Buffs.Spell_Hot_Feet_Buff.SpreadBuff;
            b = Fb(196); b.update_descriptions = GeocurseBuffDescriptions;
            b = Fb(211); b.callback_step = Runers.Objects.Buffs.Race_Orc_Buff.StepCB; b.update_descriptions = RaceOrcBuffDescriptions; Icon(b, DataLoader.buff_icon_offense_up);
            b = Fb(212); b.callback_step = Runers.Objects.Buffs.Race_Golem_Buff.StepCB; b.reaction = Runers.Objects.Buffs.Race_Golem_Buff.OnHitReaction; b.reaction_type = Buff.BuffReactionType.OnHit; b.update_descriptions = RaceGolemBuffDescriptions; Icon(b, DataLoader.buff_icon_defense_up);
            // Efreet is the only reaction typed OnCollision.
            b = Fb(213); b.reaction = Runers.Objects.Buffs.Race_Efreet_Buff.OnTouchReaction; b.reaction_type = Buff.BuffReactionType.OnCollision; b.update_descriptions = RaceEfreetBuffDescriptions; Icon(b, DataLoader.buff_icon_fire_dot);
            b = Fb(216); b.reaction = Runers.Objects.Buffs.Race_Spirit_Buff.OnShootReaction; b.reaction_type = Buff.BuffReactionType.OnShoot;
            b = Fb(217); b.callback_step = Runers.Objects.Buffs.Race_Goblin_Buff.StepCB;
            b = Fb(219); b.callback_step = Runers.Objects.Buffs.Race_Dwarf_Buff.StepCB; b.update_descriptions = RaceDwarfBuffDescriptions; Icon(b, DataLoader.buff_icon_offense_up);
            b = Fb(220); b.update_descriptions = RaceSerpentfolkBuffDescriptions; Icon(b, DataLoader.buff_icon_crit_chance_up);
            // reaction_health_loss is a separate field and takes no type.
            b = Fb(221); b.reaction_health_loss = Runers.Objects.Buffs.Race_Centaur_Buff.HealthLossReaction; b.update_descriptions = RaceCentaurBuffDescriptions; Icon(b, DataLoader.buff_icon_movespeed_increase);
            b = Fb(222); b.callback_step = Runers.Objects.Buffs.Race_Shade_Buff.StepCB;
            b = Fb(224); b.callback_applied = ParticleSpray_OnBuff;
            b = Fb(226); b.reaction_health_loss = Runers.Objects.Buffs.Race_Dryad_Buff.HealthLossReaction; b.callback_step = Runers.Objects.Buffs.Race_Dryad_Buff.StepCB;
            b = Fb(227); b.callback_step = Runers.Objects.Buffs.Race_Demon_Buff.StepCB; b.reaction = Runers.Objects.Buffs.Race_Demon_Buff.Reaction; b.reaction_type = Buff.BuffReactionType.OnShoot; b.update_descriptions = RaceDemonBuffDescriptions; Icon(b, DataLoader.buff_icon_bullet_size_up);
            b = Fb(228); b.reaction_health_loss = Runers.Objects.Buffs.Race_Genie_Buff.HealthLossReaction;
            b = Fb(230); b.reaction = Runers.Objects.Buffs.Race_Chimera_Buff.Reaction; b.reaction_type = Buff.BuffReactionType.OnHit;
            b = Fb(231); b.update_descriptions = EventStasisBuffDescriptions; Icon(b, DataLoader.buff_icon_multiple_runes_down);
            b = Fb(233); b.reaction = Runers.Objects.Buffs.Race_Fairy_Buff.Reaction; b.reaction_type = Buff.BuffReactionType.OnShoot;
            b = Fb(261); b.reaction = Runers.Objects.Buffs.Spell_Shifting_Sands_Buff.OnHitReaction; b.reaction_type = Buff.BuffReactionType.OnHit;
            b = Fb(264); b.callback_applied = ApplyBuff_MysticMountains;
            b = Fb(267); b.callback_applied = ApplyBuff_MysticSeas;
            b = Fb(289); b.reaction_health_loss = Runers.Objects.Buffs.Trait_Toughen_Buff_Applier.HealthLossReaction;
            b = Fb(314); b.callback_step = Runers.Objects.Buffs.Trait_Earthborn_Buff.StepCB;
            b = Fb(323); b.callback_step = Runers.Objects.Buffs.Trait_Arcane_Guardian_Buff.StepCB;
            b = Fb(324); b.callback_step = Runers.Objects.Buffs.Trait_Beast_Tamer_Buff.StepCB;
            b = Fb(343); b.callback_removed = Runers.Objects.Buffs.Spell_ROBOverdrive_Buff.RemovedCB; b.callback_step = Runers.Objects.Buffs.Spell_ROBOverdrive_Buff.CallbackStep;
            // The permanent flag is set on race and trait entries, separately from duration.
            foreach (int i in new[] { 211, 212, 213, 216, 217, 219, 220, 221, 222, 223, 226, 227, 228, 230, 232, 233, 287, 288, 289, 290, 291, 302, 304, 312, 313, 314, 315, 322, 323, 324, 325, 335, 336 }) Fb(i).permanent = true;
        }

        private static void DefaultBuffPlacers()
        {
            Ids(Pl, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 64, 65, 67, 70, 76, 77, 79, 80, 81, 82, 84, 85);
            // Zones 16, 20 and 23 switch from enemies to allies only.
            foreach (int i in new[] { 16, 20, 23 }) { Fp(i).affects_allies = true; Fp(i).affects_enemies = false; }
            // 9 and 10 share the name Firepit; names need not be unique.
            Hazard(9, "Firepit"); Hazard(10, "Firepit"); Hazard(11, "Icepatch"); Hazard(80, "Fire Flame");
        }

        #region Entry helpers
        /// <summary>
        /// params info gives an empty array, not null, when no accessor is passed.
        /// </summary>
        private static void Sp(int id, string name, string description, Texture2D icon, R r1, R r2, R r3, SpellData.CreateSpellInstanceFunction create,
            T tags, TT targetting, Comp[] components, params Info[] info)
        {
            // A new SpellData replaces any state the slot held.
            SpellData sd = new SpellData();
            sd.name = name;
            // A null description leaves the field at its initial value.
            if (description != null) sd.string_description = description;
            // A null icon likewise keeps the initial icon.
            if (icon != null) sd.icon = icon;
            sd.rune1 = r1; sd.rune2 = r2; sd.rune3 = r3;
            sd.CreateInstance = create;
            sd.tags = tags;
            sd.targettingType = targetting;
            // Every spell gets the same base cooldowns here.
            sd.base_cooldown = COOLDOWN;
            sd.base_global_cooldown = GLOBAL_COOLDOWN;
            // Null components leave component_data empty.
            if (components != null) sd.component_data.AddRange(components);
            // Any accessor replaces the entire default set.
            if (info.Length > 0)
                sd.info.AddRange(info);
            else
            {
                // A spell without accessors of its own shows its name, cooldowns and components.
                sd.info.Add(I("Name", rl => sd.name));
                // The accessor reads sd.base_cooldown when invoked, so later changes show.
                sd.info.Add(I("CD", rl => uber_Misc.ToString(sd.base_cooldown)));
                sd.info.Add(I("GCD", rl => uber_Misc.ToString(sd.base_global_cooldown)));
                // Runs once per component; none for null components.
                for (int k = 0; k < sd.component_data.Count; k++)
                {
                    // A per-iteration c means each lambda keeps its own component; capturing k
                    // would read its final value.
                    Comp c = sd.component_data[k];
                    // Labels count from 1, and the rune comes from the component.
                    sd.info.Add(I("Effect " + (k + 1), c.component_rune, rl => uber_Misc.ToString(c.calculation_function(rl))));
                }
            }
            // The slot must exist; indexing beyond the length throws.
            MasterSpellObject.master_spell_list[id] = sd;
        }

        /// <summary>
        /// Passes one calculation function to Comp.
        /// </summary>
        private static Comp C(R rune, SpellData.ComponentCalculationFunction both) { return new Comp(rune, both); }
        /// <summary>
        /// Passes both formulas in the order given.
        /// </summary>
        private static Comp C(R rune, SpellData.ComponentCalculationFunction positive, SpellData.ComponentCalculationFunction negative) { return new Comp(rune, positive, negative); }
        /// <summary>
        /// Ignores rl and returns 1.
        /// </summary>
        private static float One(int rl) { return 1f; }
        /// <summary>
        /// Stores R.none and false.
        /// </summary>
        private static Info I(string stat, Info.GetDataString text) { return new Info(stat, R.none, false, text); }
        private static Info I(string stat, R rune, Info.GetDataString text) { return new Info(stat, rune, false, text); }

        /// <summary>
        /// Calls make once per id in order; a repeated id rebuilds its slot.
        /// </summary>
        private static void Ids(Action<int> make, params int[] ids)
        {
            foreach (int i in ids) make(i);
        }

        /// <summary>
        /// No unique_object_id is set for bullets.
        /// </summary>
        private static void Bu(int i)
        {
            BulletData bd = new BulletData();
            bd.base_damage = BULLET_DAMAGE;
            bd.base_bullet_speed = BULLET_SPEED;
            bd.duration = BULLET_DURATION;
            MasterSpellObject.master_bullet_list[i] = bd;
        }

        /// <summary>
        /// Stamps the index into the entry and gives BUFF_DURATION.
        /// </summary>
        private static void Bf(int i)
        {
            BuffData bd = new BuffData();
            bd.unique_object_id = i;
            bd.buff_duration = BUFF_DURATION;
            MasterSpellObject.master_buff_list[i] = bd;
        }

        /// <summary>
        /// Returns the current slot content, which must already be made by Bf.
        /// </summary>
        private static BuffData Fb(int i) { return MasterSpellObject.master_buff_list[i]; }

        /// <summary>
        /// A description function writes slot 0 of the icon texts, so the entry starts with one.
        /// </summary>
        private static void Icon(BuffData bd, Texture2D icon)
        {
            // The icon and its description are added together, keeping the two lists the same
            // length.
            bd.icons.Add(icon);
            bd.icon_descriptions.Add("");
        }

        /// <summary>
        /// A room buff scales with the room's level; the entry holds level 1. It lasts 0.2 s, as
        /// the room gives it again every 0.1 s while one stays in the room.
        /// </summary>
        private static void RoomBuff(int i, Texture2D icon, BuffData.PowerLevelApplyFunction power)
        {
            // Edits an entry Bf has already made.
            BuffData bd = Fb(i);
            // Icon runs first, so slot 0 exists before power runs.
            Icon(bd, icon);
            bd.buff_duration = .2f;
            bd.power_level_apply_function = power;
            // Applies level 1 immediately after storing the function.
            power(bd, 1);
        }

        /// <summary>
        /// affects_allies is not set here.
        /// </summary>
        private static void Pl(int i)
        {
            BuffPlacerData pd = new BuffPlacerData();
            pd.unique_object_id = i;
            pd.duration = PLACER_DURATION;
            pd.size = PLACER_SIZE;
            pd.affects_enemies = true;
            MasterSpellObject.master_buff_placer_list[i] = pd;
        }

        private static BuffPlacerData Fp(int i) { return MasterSpellObject.master_buff_placer_list[i]; }

        /// <summary>
        /// A hazard keeps enemies and adds allies, so it affects both sides.
        /// </summary>
        private static void Hazard(int i, string name)
        {
            BuffPlacerData pd = Fp(i);
            pd.is_hazard = true;
            pd.hazard_name = name;
            pd.affects_allies = true;
        }
        #endregion

        #region Buff descriptions kept only in the SpellBulletLibrary285 pieces
        private static void ChaosWillBuffDescriptions(Buff b)
        {
            // The first changed rune names the buff; its level and icon follow it.
            int i;
            // Scans the slots in order; with levels {0,0,0,3} it stops at 3.
            for (i = 0; i < 10; i++)
            {
                if (b.rune_levels[i] != 0)
                    break;
            }
            // Reached only when all ten slots are 0.
            if (i >= 10)
            {
                Globals.ERROR("Chaos Will did not modify a rune level");
                return;
            }
            // Clearing first keeps exactly one icon and one description.
            b.buff_data.icons.Clear();
            b.buff_data.icon_descriptions.Clear();
            // For slot 3 with level 3, the format shows rune 3's name and 3.
            b.buff_data.icon_descriptions.Add(String.Format(GameText.SpellChaosWillBuff, Rune.GetRuneName(i), b.rune_levels[i]));
            // Slot index i is cast to Enums.Runes.
            b.buff_data.icons.Add(InventoryScreen.GetRuneBuffIcon((Enums.Runes)i));
        }

        /// <summary>
        /// Writes slot 0; an empty list would throw.
        /// </summary>
        private static void UnstableStrengthBuffDescriptions(Buff b)
        {
            // Formats the live b.damage_output each call.
            b.buff_data.icon_descriptions[0] = string.Format(GameText.SpellUnstableStrengthBuffDescription, RuneModLibrary.ConvertFloatToStringPercentDistance(b.damage_output));
        }
        #endregion
    }
}
