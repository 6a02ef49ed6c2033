#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Krypton;
using System.Windows;
using System.Security.Cryptography;
using ProjectMercury;
using ProjectMercury.Emitters;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;

using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects.Enemies;
using UberLibrary;
#endregion

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        #region Constructor
        /// <summary>
        /// The constructor body is empty and the methods alongside it are static, so no instance is
        /// needed to call them and constructing one sets up nothing.
        /// </summary>
        public SpellBulletLibrary()
        {
        }
        #endregion
        #region Spells

        //Pointers to create a spell
        private static Spell CreateSpell_Hitman(Updatable owner, bool setup, int unique_id_override) { return new Spell_Hitman(owner, setup, unique_id_override); }
        /// <summary>
        /// Hitman's buff hook has an empty body: the Buff argument is never read, so passing null
        /// or any buff changes nothing.
        /// </summary>
        private static void ApplyBuff_Hitman(Buff type) { 
        }

        /// <summary>
        /// Maps to the Spell_Ghost_Assassin class. Each call builds a new object, with no caching
        /// or reuse between calls.
        /// </summary>
        private static Spell CreateSpell_GhostAssassin(Updatable owner, bool setup, int unique_id_override) { return new Spell_Ghost_Assassin(owner, setup, unique_id_override); }
        /// <summary>
        /// Its signature matches the other ApplyBuff_ methods, so it can bind to the same delegate
        /// type, but invoking it does nothing.
        /// </summary>
        private static void ApplyBuff_GhostAssassin(Buff type) { 
        }

        /// <summary>
        /// Returns a Spell_Deific_Assassin typed as the Spell base, so callers see only Spell
        /// members unless they cast.
        /// </summary>
        private static Spell CreateSpell_DeificAssassin(Updatable owner, bool setup, int unique_id_override) { return new Spell_Deific_Assassin(owner, setup, unique_id_override); }
        /// <summary>
        /// No-op buff hook for this spell; the Buff parameter goes unused.
        /// </summary>
        private static void ApplyBuff_DeificAssassin(Buff type) { 
        }

        /// <summary>
        /// Mystic Skies gets a factory but no ApplyBuff_ method, unlike the mountains and seas
        /// entries that follow.
        /// </summary>
        private static Spell CreateSpell_MysticSkies(Updatable owner, bool setup, int unique_id_override) { return new Spell_Mystic_Skies(owner, setup, unique_id_override); }
        /// <summary>
        /// Forwards unique_id_override exactly as given. This method neither inspects nor alters
        /// it, so any meaning comes from the Spell_Mystic_Seas-style constructors it reaches.
        /// </summary>
        private static Spell CreateSpell_MysticMountains(Updatable owner, bool setup, int unique_id_override) { return new Spell_Mystic_Mountains(owner, setup, unique_id_override); }
        /// <summary>
        /// An empty hook; any Buff, including null, is accepted and has no effect.
        /// </summary>
        private static void ApplyBuff_MysticMountains(Buff type) 
        { 
        }

        /// <summary>
        /// Constructs Spell_Mystic_Seas. The setup flag passes straight through, so any setup work
        /// is decided inside that constructor.
        /// </summary>
        private static Spell CreateSpell_MysticSeas(Updatable owner, bool setup, int unique_id_override) { return new Spell_Mystic_Seas(owner, setup, unique_id_override); }
        /// <summary>
        /// Does nothing with the buff it receives; the braces span separate lines, but the body is
        /// empty.
        /// </summary>
        private static void ApplyBuff_MysticSeas(Buff type) 
        { 
        }

        /// <summary>
        /// Highwayman, Cutpurse and Bard have factories only, with no buff hook beside them.
        /// </summary>
        private static Spell CreateSpell_Highwayman(Updatable owner, bool setup, int unique_id_override) { return new Spell_Highwayman(owner, setup, unique_id_override); }
        /// <summary>
        /// Builds Spell_Cutpurse for the given owner; the owner is handed on without a null check
        /// at this level.
        /// </summary>
        private static Spell CreateSpell_Cutpurse(Updatable owner, bool setup, int unique_id_override) { return new Spell_Cutpurse(owner, setup, unique_id_override); }
        /// <summary>
        /// Builds Spell_Bard. Like every factory here it is private static, so it can only be
        /// reached from inside SpellBulletLibrary, typically through a delegate that the class
        /// itself hands out.
        /// </summary>
        private static Spell CreateSpell_Bard(Updatable owner, bool setup, int unique_id_override) { return new Spell_Bard(owner, setup, unique_id_override); }

        /// <summary>
        /// The priest factories map Khanesh, Lokneish and Thoros to the Spell_Priest_ classes with
        /// the same suffix.
        /// </summary>
        private static Spell CreateSpell_PriestKhanesh(Updatable owner, bool setup, int unique_id_override) { return new Spell_Priest_Khanesh(owner, setup, unique_id_override); }
        /// <summary>
        /// Creates Spell_Priest_Lokneish. The parameter type is Updatable, so at this level any
        /// Updatable can be the owner.
        /// </summary>
        private static Spell CreateSpell_PriestLokneish(Updatable owner, bool setup, int unique_id_override) { return new Spell_Priest_Lokneish(owner, setup, unique_id_override); }
        /// <summary>
        /// Creates Spell_Priest_Thoros with the three arguments in the same order the method
        /// received them.
        /// </summary>
        private static Spell CreateSpell_PriestThoros(Updatable owner, bool setup, int unique_id_override) { return new Spell_Priest_Thoros(owner, setup, unique_id_override); }
        /// <summary>
        /// Spirit Keeper maps to Spell_Spirit_Keeper; the method name drops the underscore that the
        /// class name keeps.
        /// </summary>
        private static Spell CreateSpell_SpiritKeeper(Updatable owner, bool setup, int unique_id_override) { return new Spell_Spirit_Keeper(owner, setup, unique_id_override); }
        /// <summary>
        /// Corpse Creeper maps to Spell_Corpse_Creeper. There is no try block, so an exception
        /// thrown by that constructor passes out of this method unchanged.
        /// </summary>
        private static Spell CreateSpell_CorpseCreeper(Updatable owner, bool setup, int unique_id_override) { return new Spell_Corpse_Creeper(owner, setup, unique_id_override); }

        /// <summary>
        /// Pale Lord maps to Spell_Pale_Lord; no buff hook is declared for it.
        /// </summary>
        private static Spell CreateSpell_PaleLord(Updatable owner, bool setup, int unique_id_override) { return new Spell_Pale_Lord(owner, setup, unique_id_override); }
        /// <summary>
        /// Rogue Magus maps to Spell_Rogue_Magus, the first of three magus factories.
        /// </summary>
        private static Spell CreateSpell_RogueMagus(Updatable owner, bool setup, int unique_id_override) { return new Spell_Rogue_Magus(owner, setup, unique_id_override); }
        /// <summary>
        /// Wild Magus maps to Spell_Wild_Magus.
        /// </summary>
        private static Spell CreateSpell_WildMagus(Updatable owner, bool setup, int unique_id_override) { return new Spell_Wild_Magus(owner, setup, unique_id_override); }
        /// <summary>
        /// Arch Magus maps to Spell_Arch_Magus.
        /// </summary>
        private static Spell CreateSpell_ArchMagus(Updatable owner, bool setup, int unique_id_override) { return new Spell_Arch_Magus(owner, setup, unique_id_override); }
        /// <summary>
        /// Swamp Mummy has a factory and, just below it, an empty buff hook.
        /// </summary>
        private static Spell CreateSpell_SwampMummy(Updatable owner, bool setup, int unique_id_override) { return new Spell_Swamp_Mummy(owner, setup, unique_id_override); }
        /// <summary>
        /// Has no effect when invoked, whatever the Buff.
        /// </summary>
        private static void ApplyBuff_SwampMummy(Buff type) 
        {
        }
        /// <summary>
        /// Ancient Mummy maps to Spell_Ancient_Mummy and is paired with an empty hook, as Swamp
        /// Mummy is.
        /// </summary>
        private static Spell CreateSpell_AncientMummy(Updatable owner, bool setup, int unique_id_override) { return new Spell_Ancient_Mummy(owner, setup, unique_id_override); }
        /// <summary>
        /// Empty body; the Buff is ignored.
        /// </summary>
        private static void ApplyBuff_AncientMummy(Buff type) 
        {
        }
        /// <summary>
        /// Martyr maps to Spell_Martyr.
        /// </summary>
        private static Spell CreateSpell_Martyr(Updatable owner, bool setup, int unique_id_override) { return new Spell_Martyr(owner, setup, unique_id_override); }
        /// <summary>
        /// Martyr's buff hook is empty, so applying its buff through this method changes nothing.
        /// </summary>
        private static void ApplyBuff_Martyr(Buff type) 
        {
        }

        /// <summary>
        /// The cultist factories map Prevnick, Khanesh and Lokneish to their Spell_Cultist_
        /// classes.
        /// </summary>
        private static Spell CreateSpell_CultistPrevnick(Updatable owner, bool setup, int unique_id_override) { return new Spell_Cultist_Prevnick(owner, setup, unique_id_override); }
        /// <summary>
        /// Builds Spell_Cultist_Khanesh, which is a different class from Spell_Priest_Khanesh even
        /// though the suffix is shared.
        /// </summary>
        private static Spell CreateSpell_CultistKhanesh(Updatable owner, bool setup, int unique_id_override) { return new Spell_Cultist_Khanesh(owner, setup, unique_id_override); }
        /// <summary>
        /// Builds Spell_Cultist_Lokneish, which is likewise distinct from the priest class with the
        /// same suffix.
        /// </summary>
        private static Spell CreateSpell_CultistLokneish(Updatable owner, bool setup, int unique_id_override) { return new Spell_Cultist_Lokneish(owner, setup, unique_id_override); }
        /// <summary>
        /// Chaotic Warlock maps to Spell_Chaotic_Warlock.
        /// </summary>
        private static Spell CreateSpell_ChaoticWarlock(Updatable owner, bool setup, int unique_id_override) { return new Spell_Chaotic_Warlock(owner, setup, unique_id_override); }
        /// <summary>
        /// Warlock Trials maps to Spell_Warlock_Trials, with the word order kept as in the class
        /// name.
        /// </summary>
        private static Spell CreateSpell_WarlockTrials(Updatable owner, bool setup, int unique_id_override) { return new Spell_Warlock_Trials(owner, setup, unique_id_override); }
        /// <summary>
        /// Demonic Warlock maps to Spell_Demonic_Warlock.
        /// </summary>
        private static Spell CreateSpell_DemonicWarlock(Updatable owner, bool setup, int unique_id_override) { return new Spell_Demonic_Warlock(owner, setup, unique_id_override); }
        /// <summary>
        /// Soldier maps to Spell_Soldier and has a buff hook below it.
        /// </summary>
        private static Spell CreateSpell_Soldier(Updatable owner, bool setup, int unique_id_override) { return new Spell_Soldier(owner, setup, unique_id_override); }
        /// <summary>
        /// An empty hook for Soldier, so nothing happens when it is called.
        /// </summary>
        private static void ApplyBuff_Soldier(Buff type) 
        {
        }

        /// <summary>
        /// Barbarian maps to Spell_Barbarian.
        /// </summary>
        private static Spell CreateSpell_Barbarian(Updatable owner, bool setup, int unique_id_override) { return new Spell_Barbarian(owner, setup, unique_id_override); }
        /// <summary>
        /// Barbarian's buff hook is empty as well.
        /// </summary>
        private static void ApplyBuff_Barbarian(Buff type) 
        {
        }

        /// <summary>
        /// Duelist maps to Spell_Duelist, with no buff hook.
        /// </summary>
        private static Spell CreateSpell_Duelist(Updatable owner, bool setup, int unique_id_override) { return new Spell_Duelist(owner, setup, unique_id_override); }

        /// <summary>
        /// The next three factories map Wizard Mind, Mage Fist and Sorcerer Body to their classes,
        /// keeping the underscores in the class names.
        /// </summary>
        private static Spell CreateSpell_WizardMind(Updatable owner, bool setup, int unique_id_override) { return new Spell_Wizard_Mind(owner, setup, unique_id_override); }
        /// <summary>
        /// Builds Spell_Mage_Fist.
        /// </summary>
        private static Spell CreateSpell_MageFist(Updatable owner, bool setup, int unique_id_override) { return new Spell_Mage_Fist(owner, setup, unique_id_override); }
        /// <summary>
        /// Builds Spell_Sorcerer_Body.
        /// </summary>
        private static Spell CreateSpell_SorcererBody(Updatable owner, bool setup, int unique_id_override) { return new Spell_Sorcerer_Body(owner, setup, unique_id_override); }
        /// <summary>
        /// Visionary maps to Spell_Visionary; the names match here apart from the prefix.
        /// </summary>
        private static Spell CreateSpell_Visionary(Updatable owner, bool setup, int unique_id_override) { return new Spell_Visionary(owner, setup, unique_id_override); }
        /// <summary>
        /// Far Seer maps to Spell_Far_Seer.
        /// </summary>
        private static Spell CreateSpell_FarSeer(Updatable owner, bool setup, int unique_id_override) { return new Spell_Far_Seer(owner, setup, unique_id_override); }
        /// <summary>
        /// War Diviner maps to Spell_War_Diviner.
        /// </summary>
        private static Spell CreateSpell_WarDiviner(Updatable owner, bool setup, int unique_id_override) { return new Spell_War_Diviner(owner, setup, unique_id_override); }
        /// <summary>
        /// Builds Spell_MagicMissile. The MagicMissile_Calc0A and Calc0B helpers after it both
        /// return .9 - .01 × rl, so rl 10 gives about 0.8 and rl 30 about 0.6. The value falls as
        /// rl rises, and nothing stops it dropping below zero once rl is above 90.
        /// </summary>
        private static Spell CreateSpell_MagicMissile(Updatable owner, bool setup, int unique_id_override) { return new Spell_MagicMissile(owner, setup, unique_id_override); }

        //Pointer math
        private static float MagicMissile_Calc0A(int rl) { return .9f - .01f * rl; }

        //Pointer math
        private static float MagicMissile_Calc0B(int rl) { return .9f - .01f * rl; }

        //Pointer string
        private static string Spell44_Name(int rl) { return MasterSpellObject.master_spell_list[44].name; }

        //Pointer string
        private static string Spell44_BulletDamage(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[7].base_damage); }

        //Pointer string
        private static string Spell44_BulletSpeed(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[7].base_bullet_speed); }

        //Pointer string
        private static string Spell44_BulletDuration(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[7].duration); }

        //Pointer string
        private static string Spell44_BulletDensity(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[7].base_density); }

        //Pointer string
        private static string Spell44_BulletSize(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[7].base_bullet_size); }

        //Pointer string
        private static string Spell44_Cooldown(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[44].base_cooldown); }

        //Pointer string
        private static string Spell44_GlobalCooldown(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[44].base_global_cooldown); }

        //Pointer string
        private static string Spell44_Component0Percent(int rl) { return RuneModLibrary.ConvertFloatToStringPercentDistance(MasterSpellObject.master_spell_list[44].component_data[0].calculation_function(rl)); }

        //Pointer string
        private static string Spell44_BuffDuration(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[19].buff_duration); }
        
        //Pointer to create a spell
        private static Spell CreateSpell_PowerPack(Updatable owner, bool setup, int unique_id_override) { return new Spell_PowerPack(owner, setup, unique_id_override); }

        //Pointer to apply the buff effect
        private static void ApplyBuff_PowerPack(Buff type) { }

        //Pointer math
        private static float PowerPack_Calc0A(int rl) { return 1.5f  + .13f * rl; }

        //Pointer math
        private static float PowerPack_Calc0B(int rl) { return 1.5f  + .09f * rl; }

        //Pointer math
        private static float PowerPack_Calc1A(int rl) { return 3f + .2f * rl; }

        //Pointer math
        private static float PowerPack_Calc1B(int rl) { return 3f + .1f* rl; }

        //Pointer math
        private static float PowerPack_Calc2A(int rl) { return .1f + .013f * rl; }

        //Pointer math
        private static float PowerPack_Calc2B(int rl) { return .1f + .009f * rl; }
        #endregion

        #region Spells
        //Pointer string
        private static string Spell116_Name(int rl) { return MasterSpellObject.master_spell_list[116].name; }

        //Pointer string
        private static string Spell116_Component0(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[116].component_data[0].calculation_function(rl)); }

        //Pointer string
        private static string Spell116_BulletSpeed(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[69].base_bullet_speed); }

        //Pointer string
        private static string Spell116_Component2(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[116].component_data[2].calculation_function(rl)); }

        //Pointer string
        private static string Spell116_BulletDensity(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[69].base_density); }

        //Pointer string
        private static string Spell116_BulletSize(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[69].base_bullet_size); }

        //Pointer string
        private static string Spell116_Cooldown(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[116].base_cooldown); }

        //Pointer string
        private static string Spell116_GlobalCooldown(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[116].base_global_cooldown); }

        //Pointer string
        private static string Spell116_Component1(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[116].component_data[1].calculation_function(rl)); }
        
        //Pointer to create a spell
        private static Spell CreateSpell_DivineGuidance(Updatable owner, bool setup, int unique_id_override) { return new Spell_DivineGuidance(owner, setup, unique_id_override); }

        //Pointer math
        private static float DivineGuidance_Calc0A(int rl) { return 0f + .2f * rl; }

        //Pointer math
        private static float DivineGuidance_Calc0B(int rl) { return 0f + .2f * rl; }

        //Pointer math
        private static float DivineGuidance_Calc1A(int rl) { return 1f - .03f * rl; }

        //Pointer math
        private static float DivineGuidance_Calc1B(int rl) { return 1f - .03f * rl; }

        //Pointer math
        private static float DivineGuidance_Calc2A(int rl) { return .09f + .012f * rl; }

        //Pointer math
        private static float DivineGuidance_Calc2B(int rl) { return .09f + .008f * rl; }
        #endregion
       
        #region Spells
        //Pointer string
        private static string Spell118_Name(int rl) { return MasterSpellObject.master_spell_list[118].name; }

        //Pointer string
        private static string Spell118_BulletDamage(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[71].base_damage); }

        //Pointer string
        private static string Spell118_BulletSpeed(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[71].base_bullet_speed); }

        //Pointer string
        private static string Spell118_BulletDuration(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[71].duration); }

        //Pointer string
        private static string Spell118_BulletDensity(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[71].base_density); }

        //Pointer string
        private static string Spell118_BulletSize(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[71].base_bullet_size); }

        //Pointer string
        private static string Spell118_Component1(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[118].component_data[1].calculation_function(rl)); }

        //Pointer string
        private static string Spell118_GlobalCooldown(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[118].base_global_cooldown); }

        //Pointer string
        private static string Spell118_Component2(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[118].component_data[2].calculation_function(rl)); }

        //Pointer string
        private static string Spell118_Component0(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[118].component_data[0].calculation_function(rl)); }
        #endregion

        #region Spells
        //Pointer to create a spell
        private static Spell CreateSpell_EagerAssault(Updatable owner, bool setup, int unique_id_override) { return new Spell_EagerAssault(owner, setup, unique_id_override); }

        //Pointer math
        private static float EagerAssault_Calc0A(int rl) { return 14f + 1f * rl; }

        //Pointer math
        private static float EagerAssault_Calc0B(int rl) { return 14f + 1f * rl; }

        //Pointer math
        private static float EagerAssault_Calc1A(int rl) { return 5f - .2f * rl; }

        //Pointer math
        private static float EagerAssault_Calc1B(int rl) { return 5f - .2f * rl; }

        //Pointer math
        private static float EagerAssault_Calc2A(int rl) { return .03f + .004f * rl; }

        //Pointer math
        private static float EagerAssault_Calc2B(int rl) { return .03f + .004f * rl; }
        #endregion
        #region Spells
        //Pointer string
        private static string Spell247_Name(int rl) { return MasterSpellObject.master_spell_list[247].name; }

        //Pointer string
        private static string Spell247_Component0(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[247].component_data[0].calculation_function(rl)); }

        //Pointer string
        private static string Spell247_BulletSpeed(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[167].base_bullet_speed); }

        //Pointer string
        private static string Spell247_BulletDuration(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[167].duration); }

        //Pointer string
        private static string Spell247_BulletDensity(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[167].base_density); }

        //Pointer string
        private static string Spell247_BulletSize(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[167].base_bullet_size); }

        //Pointer string
        private static string Spell247_Component1(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[247].component_data[1].calculation_function(rl)); }

        //Pointer string
        private static string Spell247_GlobalCooldown(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[247].base_global_cooldown); }

        //Pointer string
        private static string Spell247_Component2(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[247].component_data[2].calculation_function(rl)); }
        #endregion

        #region Spells
        //Pointer to create a spell
        private static Spell CreateSpell_HomewardBound(Updatable owner, bool setup, int unique_id_override) { return new Spell_Homeward_Bound(owner, setup, unique_id_override); }

        //Pointer math
        private static float HomewardBound_Calc0A(int rl) { return 4f + .4f * rl; }

        //Pointer math
        private static float HomewardBound_Calc0B(int rl) { return 4f + .2f * rl; }

        //Pointer math
        private static float HomewardBound_Calc1A(int rl) { return .8f - .03f * rl; }

        //Pointer math
        private static float HomewardBound_Calc1B(int rl) { return .8f - .03f * rl; }

        //Pointer math
        private static float HomewardBound_Calc2A(int rl) { return .3f + .07f * rl; }

        //Pointer math
        private static float HomewardBound_Calc2B(int rl) { return .3f + .01f * rl; }
        #endregion

        #region Spells
        //Pointer string
        private static string Spell121_Name(int rl) { return MasterSpellObject.master_spell_list[121].name; }

        //Pointer string
        private static string Spell121_Component0(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[121].component_data[0].calculation_function(rl)); }

        //Pointer string
        private static string Spell121_BulletSpeed(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[68].base_bullet_speed); }

        //Pointer string
        private static string Spell121_BulletDuration(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[68].duration); }

        //Pointer string
        private static string Spell121_BulletDensity(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[68].base_density); }

        //Pointer string
        private static string Spell121_Component2(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[121].component_data[2].calculation_function(rl)); }

        //Pointer string
        private static string Spell121_Component1(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[121].component_data[1].calculation_function(rl)); }

        //Pointer string
        private static string Spell121_GlobalCooldown(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[121].base_global_cooldown); }
        #endregion

        #region Spells
        //Pointer to create a spell
        private static Spell CreateSpell_DustDrone(Updatable owner, bool setup, int unique_id_override) { return new Spell_DustDrone(owner, setup, unique_id_override); }

        //Pointer math
        private static float DustDrone_Calc0A(int rl) { return 6f + .4f * rl; }

        //Pointer math
        private static float DustDrone_Calc0B(int rl) { return 6f + .4f * rl; }

        //Pointer math
        private static float DustDrone_Calc1A(int rl) { return 120f + 8 * rl; }

        //Pointer math
        private static float DustDrone_Calc1B(int rl) { return 120f + 8 * rl; }

        //Pointer math
        private static float DustDrone_Calc2A(int rl) { return UberLibrary.uber_Misc.Round(3f + .2f * rl); }

        //Pointer math
        private static float DustDrone_Calc2B(int rl) { return UberLibrary.uber_Misc.Round(3f + .1f * rl); }
        #endregion

        #region Spells
        //Pointer string
        private static string Spell322_Name(int rl) { return MasterSpellObject.master_spell_list[322].name; }

        //Pointer string
        private static string Spell322_Component0(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[322].component_data[0].calculation_function(rl)); }

        //Pointer string
        private static string Spell322_Component1(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[322].component_data[1].calculation_function(rl)); }

        //Pointer string
        private static string Spell322_BulletDuration(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[227].duration); }

        //Pointer string
        private static string Spell322_BulletDensity(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[227].base_density); }       

        //Pointer string
        private static string Spell322_Cooldown(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[322].base_cooldown); }

        //Pointer string
        private static string Spell322_GlobalCooldown(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[322].base_global_cooldown); }

        //Pointer string
        private static string Spell322_Component2(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[322].component_data[2].calculation_function(rl)); }
        #endregion

        #region Spells
        //Pointer to create a spell
        private static Spell CreateSpell_Icebolt(Updatable owner, bool setup, int unique_id_override) { return new Spell_Icebolt(owner, setup, unique_id_override); }

        //Pointer math
        private static float Icebolt_Calc0A(int rl) { return .4f + .03f * rl; }

        //Pointer math
        private static float Icebolt_Calc0B(int rl) { return .4f + .03f * rl; }

        //Pointer math
        private static float Icebolt_Calc1A(int rl) { return .6f - .03f * rl; }

        //Pointer math
        private static float Icebolt_Calc1B(int rl) { return .6f - .03f * rl; }

        //Pointer string
        private static string Spell52_Name(int rl) { return MasterSpellObject.master_spell_list[52].name; }

        //Pointer string
        private static string Spell52_BulletDamage(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[9].base_damage); }
        #endregion
    }
}
