/*
 * Builds rank-scaled stat formulas, tooltip text getters and spell constructors for a run of
 * spells, from Pressure Blast through Whisking Winds, as private static members of
 * SpellBulletLibrary. Each formula takes a rank level rl and returns a linear value: a base plus
 * or minus a step times rl, sometimes passed through uber_Misc.Round. Each text getter reads one
 * field at a fixed index in MasterSpellObject's static spell, bullet or buff lists and formats it
 * with uber_Misc.ToString. Those lists must therefore be filled before any getter runs. Component
 * texts evaluate the calculation_function stored on a spell's component_data slot at rl, while
 * every other getter shows a base field that does not depend on rl. Each region ends with the
 * factory for the next spell, which only forwards its three arguments to that spell's constructor.
 */
#region Using Statements
using Runers.Objects;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
#endregion

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        #region Pressure Blast formulas and texts, Air Wave factory
        /// <summary>
        /// Base 4 rising 0.35 per rank, computed in float: rl 10 gives 4 + 3.5 = 7.5, and rl 0
        /// gives the bare base of 4.
        /// </summary>
        private static float PressureBlast_Formula1(int rl)
        {
            return 4f + 0.35f * rl;
        }

        /// <summary>
        /// Same expression as Formula1, so the two agree at every rank; editing one alone makes
        /// them diverge.
        /// </summary>
        private static float PressureBlast_Formula2(int rl)
        {
            return 4f + 0.35f * rl;
        }

        private static string PressureBlast_Name(int rl)
        {
            // All Pressure Blast texts read spell entry 230 and bullet entry 156. Both indices must
            // exist in the master tables before any tooltip is built, or the lookup fails.
            return MasterSpellObject.master_spell_list[230].name;
        }

        /// <summary>
        /// Evaluates the delegate stored in component slot 2 of spell entry 230 at rl. The text
        /// follows whatever function sits in that slot; this method does not call the formulas
        /// above itself.
        /// </summary>
        private static string PressureBlast_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[230].component_data[2].calculation_function(rl));
        }
        
        /// <summary>
        /// rl is ignored here; the speed shown is bullet entry 156's base value, the same at every
        /// rank.
        /// </summary>
        private static string PressureBlast_BulletSpeedText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[156].base_bullet_speed);
        }

        /// <summary>
        /// Duration comes from the bullet entry, not from the spell entry, and is not scaled by rl.
        /// </summary>
        private static string PressureBlast_DurationText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[156].duration);
        }

        /// <summary>
        /// Density is also a flat bullet-table value, shown unchanged for every rank.
        /// </summary>
        private static string PressureBlast_DensityText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[156].base_density);
        }

        private static string PressureBlast_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[230].component_data[0].calculation_function(rl));
        }

        private static string PressureBlast_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[230].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Global cooldown is read from the spell entry rather than the bullet entry and ignores
        /// rl.
        /// </summary>
        private static string PressureBlast_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[230].base_global_cooldown);
        }

        /// <summary>
        /// Sits in the Pressure Blast region but builds an Air Wave spell, forwarding owner, the
        /// setup flag and the id override unchanged to Spell_AirWave. Every factory in this class
        /// section has this same signature and returns the base type Spell.
        /// </summary>
        private static Spell AirWave_Create(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_AirWave(owner, setup, unique_id_override);
        }
        #endregion

        #region Air Wave formulas and texts, Knife factory
        /// <summary>
        /// Base 2.5 plus 0.5 per rank: rl 4 gives 2.5 + 2 = 4.5.
        /// </summary>
        private static float AirWave_Formula1(int rl)
        {
            return 2.5f + 0.5f * rl;
        }

        /// <summary>
        /// Same base as Formula1 but a quarter of its step, so rl 4 gives 2.5 + 0.5 = 3 and the gap
        /// between the two widens by 0.375 per rank.
        /// </summary>
        private static float AirWave_Formula2(int rl)
        {
            return 2.5f + 0.125f * rl;
        }

        private static string AirWave_Name(int rl)
        {
            // Air Wave texts pair spell entry 38 with bullet entry 17. Changing one index without the
            // other mixes stats from different spells in one tooltip.
            return MasterSpellObject.master_spell_list[38].name;
        }

        /// <summary>
        /// Damage is taken from bullet entry 17's base_damage, not from a component delegate, so it
        /// reads the same at every rank.
        /// </summary>
        private static string AirWave_DamageText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[17].base_damage);
        }

        private static string AirWave_BulletSpeedText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[17].base_bullet_speed);
        }

        private static string AirWave_DurationText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[17].duration);
        }

        /// <summary>
        /// The only component getter for Air Wave; slot 0 of spell entry 38 is evaluated at rl, so
        /// this is the one rank-dependent Air Wave text.
        /// </summary>
        private static string AirWave_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[38].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Bullet size is the bullet entry's base value; rl plays no part.
        /// </summary>
        private static string AirWave_BulletSizeText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[17].base_bullet_size);
        }

        /// <summary>
        /// Reads base_cooldown, while the next getter reads base_global_cooldown; both are flat
        /// spell-entry fields.
        /// </summary>
        private static string AirWave_CooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[38].base_cooldown);
        }

        private static string AirWave_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[38].base_global_cooldown);
        }

        /// <summary>
        /// Forwards its arguments unchanged to the Spell_Knife constructor.
        /// </summary>
        private static Spell Knife_Create(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Knife(owner, setup, unique_id_override);
        }
        #endregion

        #region Knife formulas and texts, Fusion factory
        /// <summary>
        /// Base 7 plus 0.5 per rank: rl 6 gives 7 + 3 = 10. Formula2 is identical.
        /// </summary>
        private static float Knife_Formula1(int rl)
        {
            return 7f + 0.5f * rl;
        }

        private static float Knife_Formula2(int rl)
        {
            return 7f + 0.5f * rl;
        }

        /// <summary>
        /// Base 1 plus 0.1 per rank: rl 10 gives 2. Formula4 uses half the step, so at rl 10 it
        /// gives 1.5.
        /// </summary>
        private static float Knife_Formula3(int rl)
        {
            return 1f + 0.1f * rl;
        }

        private static float Knife_Formula4(int rl)
        {
            return 1f + 0.05f * rl;
        }

        /// <summary>
        /// The per-rank step is the class constant BUFFPLACER_BUFF_DURATION instead of a literal,
        /// so any change to that constant changes this formula as well.
        /// </summary>
        private static float Knife_Formula5(int rl)
        {
            return 11f + BUFFPLACER_BUFF_DURATION * rl;
        }

        /// <summary>
        /// Same base 11 as Formula5 but with a fixed literal step of 0.06: rl 10 gives 11.6.
        /// </summary>
        private static float Knife_Formula6(int rl)
        {
            return 11f + 0.06f * rl;
        }

        private static string Knife_Name(int rl)
        {
            // Knife texts pair spell entry 305 with bullet entry 210.
            return MasterSpellObject.master_spell_list[305].name;
        }

        /// <summary>
        /// Knife getters evaluate component slots 0, 1 and 2 of spell entry 305; each slot must
        /// hold a calculation_function or the call fails.
        /// </summary>
        private static string Knife_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[305].component_data[2].calculation_function(rl));
        }

        private static string Knife_BulletSpeedText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[210].base_bullet_speed);
        }

        private static string Knife_DurationText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[210].duration);
        }

        private static string Knife_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[305].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Density, size, speed and duration all come from bullet entry 210 and ignore rl.
        /// </summary>
        private static string Knife_DensityText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[210].base_density);
        }

        private static string Knife_BulletSizeText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[210].base_bullet_size);
        }

        private static string Knife_CooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[305].base_cooldown);
        }

        private static string Knife_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[305].base_global_cooldown);
        }

        private static string Knife_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[305].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Forwards its arguments unchanged to the Spell_Fusion constructor.
        /// </summary>
        private static Spell Fusion_Create(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Fusion(owner, setup, unique_id_override);
        }
        #endregion

        #region Fusion formulas and texts, Mirroring Bullet factory
        /// <summary>
        /// Starts at 0.7 and falls 0.04 per rank: rl 5 gives 0.5, rl 17 about 0.02, and from rl 18
        /// the result drops below zero, since nothing here clamps it. Formula2 is identical.
        /// </summary>
        private static float Fusion_Formula1(int rl)
        {
            return 0.7f - 0.04f * rl;
        }

        private static float Fusion_Formula2(int rl)
        {
            return 0.7f - 0.04f * rl;
        }

        /// <summary>
        /// Base 5 plus 0.5 per rank; Formula4 uses half the step, so at rl 8 they give 9 and 7.
        /// </summary>
        private static float Fusion_Formula3(int rl)
        {
            return 5f + 0.5f * rl;
        }

        private static float Fusion_Formula4(int rl)
        {
            return 5f + 0.25f * rl;
        }

        /// <summary>
        /// Base 0.5 plus 0.05 per rank gives 1.0 at rl 10, while Formula6's half step gives 0.75
        /// there.
        /// </summary>
        private static float Fusion_Formula5(int rl)
        {
            return 0.5f + 0.05f * rl;
        }

        private static float Fusion_Formula6(int rl)
        {
            return 0.5f + 0.025f * rl;
        }

        private static string Fusion_Name(int rl)
        {
            // Fusion texts pair spell entry 300 with bullet entry 208.
            return MasterSpellObject.master_spell_list[300].name;
        }

        /// <summary>
        /// Evaluates slot 1 of spell entry 300 at rl; the sibling getters read slots 0 and 2 the
        /// same way.
        /// </summary>
        private static string Fusion_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[300].component_data[1].calculation_function(rl));
        }
        
        private static string Fusion_BulletSpeedText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[208].base_bullet_speed);
        }

        private static string Fusion_DurationText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[208].duration);
        }

        /// <summary>
        /// Density, speed and duration for Fusion come from bullet entry 208 and are not
        /// rank-scaled.
        /// </summary>
        private static string Fusion_DensityText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[208].base_density);
        }

        private static string Fusion_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[300].component_data[2].calculation_function(rl));
        }

        private static string Fusion_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[300].component_data[0].calculation_function(rl));
        }

        private static string Fusion_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[300].base_global_cooldown);
        }

        /// <summary>
        /// Forwards its arguments unchanged to the Spell_MirroringBullet constructor.
        /// </summary>
        private static Spell MirroringBullet_Create(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_MirroringBullet(owner, setup, unique_id_override);
        }
        #endregion

        #region Mirroring Bullet formulas and texts, Soul Breach factory and buff callback
        /// <summary>
        /// Base 1 plus 0.05 per rank: rl 20 gives 2.0, while Formula2's half step gives 1.5 at the
        /// same rank.
        /// </summary>
        private static float MirroringBullet_Formula1(int rl)
        {
            return 1f + 0.05f * rl;
        }

        private static float MirroringBullet_Formula2(int rl)
        {
            return 1f + 0.025f * rl;
        }

        /// <summary>
        /// Falls 0.05 per rank from 1: rl 10 gives 0.5, rl 20 gives 0, and higher ranks give
        /// negative values. Formula4 is identical.
        /// </summary>
        private static float MirroringBullet_Formula3(int rl)
        {
            return 1f - 0.05f * rl;
        }

        private static float MirroringBullet_Formula4(int rl)
        {
            return 1f - 0.05f * rl;
        }

        /// <summary>
        /// Small steps near 1: rl 10 gives 1.01 + 0.02 = 1.03, and Formula6 gives 1.02. At these
        /// magnitudes float rounding can show in the low digits of the formatted text.
        /// </summary>
        private static float MirroringBullet_Formula5(int rl)
        {
            return 1.01f + 0.002f * rl;
        }

        private static float MirroringBullet_Formula6(int rl)
        {
            return 1.01f + 0.001f * rl;
        }

        private static string MirroringBullet_Name(int rl)
        {
            // Mirroring Bullet texts use spell entry 284, bullet entry 195 and buff entry 183.
            return MasterSpellObject.master_spell_list[284].name;
        }

        /// <summary>
        /// Damage is bullet entry 195's base_damage and is not scaled by rl.
        /// </summary>
        private static string MirroringBullet_DamageText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[195].base_damage);
        }

        private static string MirroringBullet_BulletSpeedText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[195].base_bullet_speed);
        }

        private static string MirroringBullet_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[284].component_data[0].calculation_function(rl));
        }

        private static string MirroringBullet_DurationText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[195].duration);
        }

        private static string MirroringBullet_BulletSizeText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[195].base_bullet_size);
        }

        private static string MirroringBullet_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[284].component_data[1].calculation_function(rl));
        }

        private static string MirroringBullet_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[284].base_global_cooldown);
        }

        private static string MirroringBullet_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[284].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// The one buff-table read in this section; it shows buff entry 183's flat buff_duration
        /// and ignores rl.
        /// </summary>
        private static string MirroringBullet_BuffDurationText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_list[183].buff_duration);
        }

        /// <summary>
        /// Forwards its arguments unchanged to the Spell_SoulBreach constructor.
        /// </summary>
        private static Spell SoulBreach_Create(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_SoulBreach(owner, setup, unique_id_override);
        }

        private static void SoulBreach_BuffCallback(Buff b)
        {
        }
        #endregion

        #region Soul Breach formulas and texts, Visper's Offering factory
        /// <summary>
        /// Base 17 plus 1.3 per rank: rl 10 gives 30. Formula2 is identical.
        /// </summary>
        private static float SoulBreach_Formula1(int rl)
        {
            return 17f + 1.3f * rl;
        }

        private static float SoulBreach_Formula2(int rl)
        {
            return 17f + 1.3f * rl;
        }

        /// <summary>
        /// The sum is passed through uber_Misc.Round before it is returned; with a step of 1 and an
        /// integer rl, rl 5 gives 15 going in.
        /// </summary>
        private static float SoulBreach_Formula3(int rl)
        {
            return uber_Misc.Round(10f + 1f * rl);
        }

        /// <summary>
        /// With a 0.5 step, odd ranks hand a half to uber_Misc.Round, for example 12.5 at rl 5, so
        /// the result there depends on that method's rounding rule.
        /// </summary>
        private static float SoulBreach_Formula4(int rl)
        {
            return uber_Misc.Round(10f + 0.5f * rl);
        }

        /// <summary>
        /// Falls 0.5 per rank from 9: rl 10 gives 4, rl 18 gives 0, and higher ranks give negative
        /// values. Formula6 is identical.
        /// </summary>
        private static float SoulBreach_Formula5(int rl)
        {
            return 9f - 0.5f * rl;
        }

        private static float SoulBreach_Formula6(int rl)
        {
            return 9f - 0.5f * rl;
        }

        private static string SoulBreach_Name(int rl)
        {
            // Soul Breach texts pair spell entry 260 with bullet entry 179.
            return MasterSpellObject.master_spell_list[260].name;
        }

        /// <summary>
        /// Soul Breach getters evaluate slots 0, 1 and 2 of spell entry 260 at rl; the remaining
        /// ones read flat fields.
        /// </summary>
        private static string SoulBreach_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[260].component_data[0].calculation_function(rl));
        }

        private static string SoulBreach_BulletSpeedText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[179].base_bullet_speed);
        }

        private static string SoulBreach_DurationText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[179].duration);
        }

        /// <summary>
        /// Density, size, speed and duration come from bullet entry 179 and ignore rl.
        /// </summary>
        private static string SoulBreach_DensityText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[179].base_density);
        }

        private static string SoulBreach_BulletSizeText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[179].base_bullet_size);
        }

        private static string SoulBreach_CooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[260].base_cooldown);
        }

        private static string SoulBreach_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[260].base_global_cooldown);
        }

        private static string SoulBreach_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[260].component_data[1].calculation_function(rl));
        }

        private static string SoulBreach_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[260].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Forwards its arguments unchanged to the Spell_VispersOffering constructor.
        /// </summary>
        private static Spell VispersOffering_Create(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_VispersOffering(owner, setup, unique_id_override);
        }
        #endregion

        #region Visper's Offering formulas and texts, Quest factory
        /// <summary>
        /// Base 0.2 plus 0.01 per rank: rl 10 gives 0.3. Formula2 is identical, as are Formula3
        /// with Formula4 and Formula5 with Formula6.
        /// </summary>
        private static float VispersOffering_Formula1(int rl)
        {
            return 0.2f + 0.01f * rl;
        }

        private static float VispersOffering_Formula2(int rl)
        {
            return 0.2f + 0.01f * rl;
        }

        /// <summary>
        /// Base 10 plus 0.5 per rank: rl 10 gives 15.
        /// </summary>
        private static float VispersOffering_Formula3(int rl)
        {
            return 10f + 0.5f * rl;
        }

        private static float VispersOffering_Formula4(int rl)
        {
            return 10f + 0.5f * rl;
        }

        /// <summary>
        /// Base 4 plus 0.25 per rank: rl 8 gives 6.
        /// </summary>
        private static float VispersOffering_Formula5(int rl)
        {
            return 4f + 0.25f * rl;
        }

        private static float VispersOffering_Formula6(int rl)
        {
            return 4f + 0.25f * rl;
        }

        private static string VispersOffering_Name(int rl)
        {
            // Visper's Offering texts read only spell entry 271. No bullet-table value is shown for this
            // spell.
            return MasterSpellObject.master_spell_list[271].name;
        }

        private static string VispersOffering_CooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[271].base_cooldown);
        }

        private static string VispersOffering_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[271].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 271 at rl; slots 1 and 2 follow the same pattern in the
        /// next getters.
        /// </summary>
        private static string VispersOffering_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[271].component_data[0].calculation_function(rl));
        }

        private static string VispersOffering_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[271].component_data[1].calculation_function(rl));
        }

        private static string VispersOffering_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[271].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Forwards its arguments unchanged to the Spell_Quest constructor.
        /// </summary>
        private static Spell Quest_Create(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Quest(owner, setup, unique_id_override);
        }
        #endregion

        #region Quest formulas and texts, Remnants factory
        /// <summary>
        /// Shares base 10 with Formula2 but steps four times faster: rl 5 gives 14 here and 11 from
        /// Formula2.
        /// </summary>
        private static float Quest_Formula1(int rl)
        {
            return 10f + 0.8f * rl;
        }
        
        private static float Quest_Formula2(int rl)
        {
            return 10f + 0.2f * rl;
        }

        /// <summary>
        /// Base 3 plus 0.3 per rank gives 6 at rl 10, while Formula4's 0.1 step gives 4 there.
        /// </summary>
        private static float Quest_Formula3(int rl)
        {
            return 3f + 0.3f * rl;
        }

        private static float Quest_Formula4(int rl)
        {
            return 3f + 0.1f * rl;
        }
        
        private static string Quest_Name(int rl)
        {
            // Quest texts read only spell entry 302. Unlike the others, there is no
            // Component2Text here.
            return MasterSpellObject.master_spell_list[302].name;
        }

        /// <summary>
        /// Evaluates slot 1 of spell entry 302 at rl; Quest's getters read only slots 0 and 1.
        /// </summary>
        private static string Quest_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[302].component_data[1].calculation_function(rl));
        }

        private static string Quest_CooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[302].base_cooldown);
        }

        private static string Quest_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[302].base_global_cooldown);
        }

        private static string Quest_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[302].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Forwards its arguments unchanged to the Spell_Remnants constructor.
        /// </summary>
        private static Spell Remnants_Create(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Remnants(owner, setup, unique_id_override);
        }
        #endregion

        #region Remnants formulas and texts, Static Link factory
        /// <summary>
        /// Base 8 plus 0.6 per rank: rl 5 gives 11. Formula2 is identical.
        /// </summary>
        private static float Remnants_Formula1(int rl)
        {
            return 8f + 0.6f * rl;
        }

        private static float Remnants_Formula2(int rl)
        {
            return 8f + 0.6f * rl;
        }

        /// <summary>
        /// Unlike the other pairs, Formula3 and Formula4 differ in base as well as step: at rl 5
        /// they give 6 and 3.5.
        /// </summary>
        private static float Remnants_Formula3(int rl)
        {
            return 4f + 0.4f * rl;
        }

        private static float Remnants_Formula4(int rl)
        {
            return 3f + 0.1f * rl;
        }

        /// <summary>
        /// Base 20 plus 1 per rank: rl 5 gives 25. Formula6 is identical.
        /// </summary>
        private static float Remnants_Formula5(int rl)
        {
            return 20f + 1f * rl;
        }

        private static float Remnants_Formula6(int rl)
        {
            return 20f + 1f * rl;
        }

        private static string Remnants_Name(int rl)
        {
            // Remnants texts read only spell entry 307.
            return MasterSpellObject.master_spell_list[307].name;
        }

        /// <summary>
        /// Remnants texts evaluate slots 0, 1 and 2 of spell entry 307 at rl, and show its flat
        /// cooldown fields.
        /// </summary>
        private static string Remnants_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[307].component_data[1].calculation_function(rl));
        }

        private static string Remnants_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[307].component_data[2].calculation_function(rl));
        }
        
        private static string Remnants_CooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[307].base_cooldown);
        }

        private static string Remnants_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[307].base_global_cooldown);
        }

        private static string Remnants_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[307].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Forwards its arguments unchanged to the Spell_StaticLink constructor.
        /// </summary>
        private static Spell StaticLink_Create(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_StaticLink(owner, setup, unique_id_override);
        }
        #endregion

        #region Static Link formulas and texts, Volcano factory
        /// <summary>
        /// Base 8 plus 1 per rank: rl 4 gives 12. Formula2 is identical.
        /// </summary>
        private static float StaticLink_Formula1(int rl)
        {
            return 8f + 1f * rl;
        }

        private static float StaticLink_Formula2(int rl)
        {
            return 8f + 1f * rl;
        }

        /// <summary>
        /// Formula3 and Formula4 differ in both base and step: at rl 4 they give 11 and 6.
        /// </summary>
        private static float StaticLink_Formula3(int rl)
        {
            return 7f + 1f * rl;
        }

        private static float StaticLink_Formula4(int rl)
        {
            return 5f + 0.25f * rl;
        }

        /// <summary>
        /// Falls from 0.95 by 0.01 per rank: rl 5 gives 0.9, while Formula6's half step gives
        /// 0.925. This one reaches 0 at rl 95.
        /// </summary>
        private static float StaticLink_Formula5(int rl)
        {
            return 0.95f - 0.01f * rl;
        }

        private static float StaticLink_Formula6(int rl)
        {
            return 0.95f - 0.005f * rl;
        }

        private static string StaticLink_Name(int rl)
        {
            // Static Link texts pair spell entry 256 with bullet entry 175.
            return MasterSpellObject.master_spell_list[256].name;
        }

        private static string StaticLink_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[256].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Speed, duration and size come from bullet entry 175 and are not rank-scaled.
        /// </summary>
        private static string StaticLink_BulletSpeedText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[175].base_bullet_speed);
        }

        private static string StaticLink_DurationText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[175].duration);
        }

        private static string StaticLink_BulletSizeText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[175].base_bullet_size);
        }

        private static string StaticLink_CooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[256].base_cooldown);
        }

        private static string StaticLink_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[256].base_global_cooldown);
        }

        private static string StaticLink_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[256].component_data[2].calculation_function(rl));
        }

        private static string StaticLink_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[256].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Forwards its arguments unchanged to the Spell_Volcano constructor.
        /// </summary>
        private static Spell Volcano_Create(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Volcano(owner, setup, unique_id_override);
        }
        #endregion

        #region Volcano formulas and texts, Whisking Winds factory
        /// <summary>
        /// Falls from 0.3 by 0.008 per rank: rl 10 gives 0.22, and from rl 38 the result is
        /// negative. Formula2 is identical.
        /// </summary>
        private static float Volcano_Formula1(int rl)
        {
            return 0.3f - 0.008f * rl;
        }

        private static float Volcano_Formula2(int rl)
        {
            return 0.3f - 0.008f * rl;
        }

        /// <summary>
        /// Base 5 plus 0.5 per rank gives 8 at rl 6, while Formula4's half step gives 6.5 there.
        /// </summary>
        private static float Volcano_Formula3(int rl)
        {
            return 5f + 0.5f * rl;
        }

        private static float Volcano_Formula4(int rl)
        {
            return 5f + 0.25f * rl;
        }

        /// <summary>
        /// Base 2.5 plus 0.5 per rank: rl 5 gives 5. Formula6 is identical.
        /// </summary>
        private static float Volcano_Formula5(int rl)
        {
            return 2.5f + 0.5f * rl;
        }

        private static float Volcano_Formula6(int rl)
        {
            return 2.5f + 0.5f * rl;
        }

        private static string Volcano_Name(int rl)
        {
            // Volcano texts use spell entry 254, and bullet entry 173 only for size.
            return MasterSpellObject.master_spell_list[254].name;
        }

        /// <summary>
        /// Evaluates slot 2 of spell entry 254 at rl; slots 0 and 1 follow in the next two getters.
        /// </summary>
        private static string Volcano_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[254].component_data[2].calculation_function(rl));
        }

        private static string Volcano_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[254].component_data[0].calculation_function(rl));
        }

        private static string Volcano_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[254].component_data[1].calculation_function(rl));
        }

        private static string Volcano_BulletSizeText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[173].base_bullet_size);
        }

        private static string Volcano_CooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[254].base_cooldown);
        }

        private static string Volcano_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[254].base_global_cooldown);
        }

        /// <summary>
        /// Forwards its arguments unchanged to the Spell_WhiskingWinds constructor; it is the last
        /// factory in this section.
        /// </summary>
        private static Spell WhiskingWinds_Create(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_WhiskingWinds(owner, setup, unique_id_override);
        }
        #endregion

        #region Additional Formulas
        /// <summary>
        /// Carries no spell name, unlike the formulas above. Base 2 plus 0.1 per rank: rl 10 gives
        /// 3, and AdditionalFormula2 returns the same value at every rank.
        /// </summary>
        private static float AdditionalFormula1(int rl)
        {
            return 2f + 0.1f * rl;
        }

        private static float AdditionalFormula2(int rl)
        {
            return 2f + 0.1f * rl;
        }
        #endregion
    }
}
