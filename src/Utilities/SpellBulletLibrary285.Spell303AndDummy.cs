/*
 * Level tables and description getters for spell 303, plus a creator for the dummy spell. The
 * level functions are linear in the level rl. The 303 getters turn master-list values into strings
 * with uber_Misc.ToString. Damage, speed, knockback, size and cooldowns come straight from bullet
 * 222 or spell 303 and ignore rl. Tendril damage, tendril lifetime and mana cost run the spell's
 * component calculation function for rl.
 */
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;

namespace Runers.Utilities
{
    public class SpellBulletLibrary285
    {
        #region SpellLevelData

        static float GetMagicStrengthForLevel(int rl)
        {
            // Each level adds 0.15; level 10 gives 5.00 + 1.50 = 6.50.
            return 5.00f + 0.15f * (float)(rl);
        }
        static float GetTendrilDamageScalingForLevel(int rl)
        {
            // Level 10 gives 0.70 + 0.30 = 1.00; the speed decay below uses the same formula.
            return 0.70f + 0.03f * (float)(rl);
        }
        static float GetTendrilSpeedDecayForLevel(int rl)
        {
            return 0.70f + 0.03f * (float)(rl);
        }
        static float GetTendrilMaximumTimeInFlightForLevel(int rl)
        {
            // Level 10 gives 1.10 + 0.10 = 1.20; knockback uses the same formula.
            return 1.10f + 0.01f * (float)(rl);
        }
        static float GetTendrilKnockbackMultiplierForLevel(int rl)
        {
            return 1.10f + 0.01f * (float)(rl);
        }
        static string GetNameForSpellLevel303(int rl)
        {
            return (MasterSpellObject.master_spell_list[303].name);
        }
        static string GetMagicMissileDamageForSpellLevel303(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[222].base_damage);
        }
        static string GetMagicMissileSpeedForSpellLevel303(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[222].base_bullet_speed);
        }
        static string GetSpellTendrilDamageForSpellLevel303(int rl)
        {
            // The component table is indexed by the component type cast to byte, so spell 303 must
            // hold a TendrilDamage entry at that index.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[303].component_data[(byte)BulletSpellComponentType.TendrilDamage].calculation_function(rl));
        }
        static string GetMagicMissileKnockbackForSpellLevel303(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[222].base_knockback);
        }
        static string GetMagicMissileSizeForSpellLevel303(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[222].base_bullet_size);
        }
        static string GetMagicMissileCooldownForSpellLevel303(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[303].base_cooldown);
        }
        static string GetMagicMissileGCDForSpellLevel303(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[303].base_global_cooldown);
        }
        static string GetSpellManaCostForSpellLevel303(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[303].component_data[(byte)BulletSpellComponentType.ManaCost].calculation_function(rl));
        }
        static string GetSpellTendrilLifeForSpellLevel303(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[303].component_data[(byte)BulletSpellComponentType.TendrilLifetime].calculation_function(rl));
        }
        #endregion

        #region SpellCreateDelegates

        /// <summary>
        /// Passes owner, setup flag and id override straight to a new Spell_Dummy.
        /// </summary>
        static Spell CreateInstanceDummy(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Dummy(owner, setup, unique_id_override);
        }
        #endregion
    }
}
