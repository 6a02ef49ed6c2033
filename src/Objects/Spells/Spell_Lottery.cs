/*
 * A spell that rolls one of nine random stat changes and applies it either to the caster as a buff
 * or to an enemy near the aimed point as a debuff. Shoot picks the target and builds a fresh
 * lottery buff. ResetBuff sets that buff to neutral multipliers, then one stat is set from the
 * roll, scaled by component 0, together with one icon and one description. The buff is applied
 * through the caster list or the on-hit list, and a matching particle and the fire sound play at
 * the target.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Lottery : Spell
    {
        /// <summary>
        /// Particle handles registered in Setup: one shown on the caster for a buff, one on the
        /// enemy for a debuff.
        /// </summary>
        int particleBuff;
        int particleDebuff;

        public Spell_Lottery(Updatable owner, bool setup, int unique_id_override)
            :base(100, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/lottery_shoot");
            this.s_fire_volume = 0.10f;
            this.particleBuff = this.screen_source.RegisterPEMParticle("particles/xml/lottery_buff");
            this.particleDebuff = this.screen_source.RegisterPEMParticle("particles/xml/lottery_debuff");
        }

        public override float Shoot()
        {
            // Only ready is checked here. Fire time, cooldown and ready are set by hand below
            // instead of through CheckReadyAndApplybuffs.
            if (!this.ready) return 0;
            // The aimed point is limited by the spell's cast range.
            Vector2 target = this.GetInstantCastPosition(this.spell_data.cast_range);

            Updatable pennytarget = null;
            Updatable lotterytarget = null;
            // A player within 1 unit of the point is tried first. Enemies are searched, within a
            // wider radius of 3, only when no player is found.
            lotterytarget = this.screen_source.current_room.TargetUpdatable(target, 1f, null, false, UpdatableType.Player);
            if (lotterytarget == null)
                pennytarget = this.screen_source.current_room.TargetUpdatable(target, 3f, null, false, UpdatableType.Enemy);
            // The cast is dropped with no cooldown when no target was found, when the player found
            // is not the caster, or when the cast fizzles. So a caster standing at the aim point
            // wins over an enemy, and another player there blocks the cast entirely.
            if (lotterytarget == null && pennytarget == null || (lotterytarget != null && lotterytarget.unique_instance_id != this.owner.unique_instance_id) || this.SpellCastFizzles())
                return 0;

            // Reaching this point means the cast succeeds, so the cooldown starts before the buff
            // is built.
            this.fire_time = this.screen_source.time.gameTime;
            this.current_cooldown = this.GetCurrentCooldown();
            this.ready = false;
            // Both lists are emptied so that, when ApplyBuffs reads them, they hold only this
            // cast's lottery buff.
            this.applies_on_enemy.Clear();
            this.applies_on_caster.Clear();

            // A new buff is made each cast. Its icon and description lists are cleared so the
            // rolled stat can add its own single pair.
            Spell_Lottery_Buff lottery_buff = new Spell_Lottery_Buff(this);
            lottery_buff.buff_data.icons.Clear();
            lottery_buff.buff_data.icon_descriptions.Clear();
            // With every stat multiplier at 1, only the stat chosen by the roll differs from
            // neutral.
            this.ResetBuff(lottery_buff);
            

            if (lotterytarget != null)
            {
                // Each value from 0 to 8 selects one stat below. The ifs are separate, but since
                // each tests a different value, at most one runs.
                int randomChance = Globals.RandomInt(9);
                
                if (randomChance == 0)
                {
                    // Lowered multipliers use (100 - component 0) / 100 and raised ones use (100 +
                    // component 0) / 100. Example: with component 0 = 20, cooldown becomes 0.8 *
                    // 0.8 = 0.64.
                    lottery_buff.buff_data.cooldown = .8f * ((100 - this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_cooldown_decrease);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Buff;
                    lottery_buff.buff_data.icon_descriptions.Add("decreases cooldown");
                }
                if (randomChance == 1)
                {
                    // With component 0 = 20, move speed becomes 1.1 * 1.2 = 1.32.
                    lottery_buff.buff_data.move_speed = 1.1f * ((100 + this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_movespeed_increase);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Buff;
                    lottery_buff.buff_data.icon_descriptions.Add("increases movespeed");
                }
                if (randomChance == 2)
                {
                    lottery_buff.buff_data.damage_output = 1.1f * ((100 + this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_offense_up);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Buff;
                    lottery_buff.buff_data.icon_descriptions.Add("increases damage");
                }
                if (randomChance == 3)
                {
                    // damage_input scales damage taken, so lowering it to 0.8 or less is the
                    // defensive buff.
                    lottery_buff.buff_data.damage_input = .8f * ((100 - this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_defense_up);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Buff;
                    lottery_buff.buff_data.icon_descriptions.Add("increases defense");
                }
                if (randomChance == 4)
                {
                    lottery_buff.buff_data.bullet_density = 1.1f * ((100 + this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_bullet_density_up);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Buff;
                    lottery_buff.buff_data.icon_descriptions.Add("increases bullet density");
                }
                if (randomChance == 5)
                {
                    lottery_buff.buff_data.bullet_speed = 1.1f * ((100 + this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_bullet_speed_up);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Buff;
                    lottery_buff.buff_data.icon_descriptions.Add("increases bullet speed");
                }
                if (randomChance == 6)
                {
                    lottery_buff.buff_data.bullet_size = 1.1f * ((100 + this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_bullet_size_up);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Buff;
                    lottery_buff.buff_data.icon_descriptions.Add("increases bullet size");
                }
                if (randomChance == 7)
                {
                    lottery_buff.buff_data.bullet_duration = 1.1f * ((100 + this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.default_error);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Buff;
                    lottery_buff.buff_data.icon_descriptions.Add("Increases bullet duration");
                }
                if (randomChance == 8)
                {
                    lottery_buff.buff_data.density = 1.1f * ((100 + this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_density_up);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Buff;
                    lottery_buff.buff_data.icon_descriptions.Add("increases player density");
                }

                // The buff goes on the caster list and is applied to the owner, who is the same
                // Updatable as lotterytarget because of the earlier check.
                this.applies_on_caster.Add(lottery_buff);
                uber_Misc.ApplyBuffs(this.owner, this, Enums.BuffSourceList.AppliesToCaster);
                // ToDisplayUnits turns the body's physics position into display units for the
                // particle system.
                this.screen_source.TriggerPEMParticle(this.particleBuff, ConvertUnits.ToDisplayUnits(lotterytarget.body.Position));
                this.screen_source.PlaySEMSoundEffect(lotterytarget.body.Position, this.s_fire, this.s_fire_volume, this.s_fire_cooldown);
            }
            else if(pennytarget != null)
            {
                // The enemy table mirrors the caster table with each stat pushed the harmful way:
                // cooldown and damage taken rise, and the other stats fall.
                int randomChance = Globals.RandomInt(9);

                if (randomChance == 0)
                {
                    // With component 0 = 20, cooldown becomes 1.1 * 1.2 = 1.32.
                    lottery_buff.buff_data.cooldown = 1.1f * ((100 + this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_cooldown_increase);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Debuff;
                    lottery_buff.buff_data.icon_descriptions.Add("increases cooldown");
                }
                if (randomChance == 1)
                {
                    // A component 0 of 100 or more drives these lowered multipliers to zero or
                    // below.
                    lottery_buff.buff_data.move_speed = .8f * ((100 - this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_movespeed_decrease);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Debuff;
                    lottery_buff.buff_data.icon_descriptions.Add("decreases movespeed");
                }
                if (randomChance == 2)
                {
                    lottery_buff.buff_data.damage_output = .8f * ((100 - this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_offense_down);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Debuff;
                    lottery_buff.buff_data.icon_descriptions.Add("decreases damage");
                }
                if (randomChance == 3)
                {
                    // Raising damage taken to 1.1 or more is the defence-down debuff.
                    lottery_buff.buff_data.damage_input = 1.1f * ((100 + this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_defense_down);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Debuff;
                    lottery_buff.buff_data.icon_descriptions.Add("decreases defense");
                }
                if (randomChance == 4)
                {
                    lottery_buff.buff_data.bullet_density = .8f * ((100 - this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_bullet_density_down);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Debuff;
                    lottery_buff.buff_data.icon_descriptions.Add("decreases bullet density");
                }
                if (randomChance == 5)
                {
                    lottery_buff.buff_data.bullet_speed = .8f * ((100 - this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_bullet_speed_down);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Debuff;
                    lottery_buff.buff_data.icon_descriptions.Add("decreases bullet speed");
                }
                if (randomChance == 6)
                {
                    // Bullet size and duration start from 0.9 instead of 0.8, so with component 0
                    // = 20 they become 0.9 * 0.8 = 0.72.
                    lottery_buff.buff_data.bullet_size = .9f * ((100 - this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_bullet_size_down);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Debuff;
                    lottery_buff.buff_data.icon_descriptions.Add("decreases bullet size");
                }
                if (randomChance == 7)
                {
                    lottery_buff.buff_data.bullet_duration = .9f * ((100 - this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.default_error);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Debuff;
                    lottery_buff.buff_data.icon_descriptions.Add("Decreased bullet duration");
                }
                if (randomChance == 8)
                {
                    lottery_buff.buff_data.density = .8f * ((100 - this.GetComponent(this, 0)) / 100);
                    lottery_buff.buff_data.icons.Add(DataLoader.buff_icon_density_down);
                    lottery_buff.buff_data.buffType = Enums.BuffType.Debuff;
                    lottery_buff.buff_data.icon_descriptions.Add("decreases player density");
                }

                // The debuff goes on the enemy list and is applied from the on-hit list to the
                // enemy found near the aim point.
                this.applies_on_enemy.Add(lottery_buff);
                uber_Misc.ApplyBuffs(pennytarget, this, Enums.BuffSourceList.AppliesOnHit);
                this.screen_source.TriggerPEMParticle(this.particleDebuff, ConvertUnits.ToDisplayUnits(pennytarget.body.Position));
                this.screen_source.PlaySEMSoundEffect(pennytarget.body.Position, this.s_fire, this.s_fire_volume, this.s_fire_cooldown);
            }
            else
            {
                Globals.ERROR("Unable to handle Lottery");
                return 0;
            }
            // A successful cast returns the global cooldown; every failing path returns 0.
            return this.GetCurrentGlobalCooldown();
        }

        /// <summary>
        /// Sets both the data entry's multipliers and the buff's own fields to 1, which is neutral
        /// for multiplicative stats. player_size is reset only on the buff, not on buff_data.
        /// </summary>
        public void ResetBuff(Spell_Lottery_Buff buff)
        {
            buff.buff_data.cooldown = 1f;
            buff.buff_data.bullet_density = 1f;
            buff.buff_data.bullet_duration = 1f;
            buff.buff_data.bullet_size = 1f;
            buff.buff_data.bullet_speed = 1f;
            buff.buff_data.damage_input = 1f;
            buff.buff_data.damage_output = 1f;
            buff.buff_data.density = 1f;
            buff.buff_data.move_speed = 1f;
            buff.cooldown = 1f;
            buff.bullet_density = 1f;
            buff.bullet_duration = 1f;
            buff.bullet_size = 1f;
            buff.bullet_speed = 1f;
            buff.damage_input = 1f;
            buff.damage_output = 1f;
            buff.density = 1f;
            buff.player_size = 1f;
            buff.move_speed = 1f;
        }
    }
}
