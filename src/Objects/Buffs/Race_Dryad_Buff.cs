/*
 * Heals back part of each hit a player takes, spread over time, and draws an aura sized by how
 * much is still owed. HealthLossReaction records each hit as one entry across three parallel
 * lists. StepCB pays those entries out in small ticks and settles each one once it is old enough.
 * DrawAura sums the same lists to size the aura. All three lists must stay the same length and be
 * indexed together, since every add and remove touches each of them.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using misc = UberLibrary.uber_Misc;

namespace Runers.Objects.Buffs
{
    class Race_Dryad_Buff : Buff
    {
        /// <summary>
        /// Parallel per-hit lists: the amount to restore, the amount restored so far, and the game
        /// time the hit landed.
        /// </summary>
        public List<float> damage_to_heal;
        public List<float> damage_healed;
        public List<TimeSpan> time_taken;
        /// <summary>
        /// Game time of the last healing tick; StepCB compares against it to pace the ticks.
        /// </summary>
        public TimeSpan last_heal_time = TimeSpan.Zero;

        Texture2D aura_texture;
        float aura_rotation = 0;

        /// <summary>
        /// The source must be a Player, since the cast result is dereferenced for benefit_title and
        /// would be null otherwise. buff_data is a deep copy of the master entry, so each instance
        /// holds its own.
        /// </summary>
        public Race_Dryad_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RaceDryadBuff].DeepCopy();
            source_type = UpdatableType.Player;
            this.source = source;
            this.source_string = "Player's " + (source as Player).player_race.benefit_title;

            damage_to_heal = new List<float>();
            damage_healed = new List<float>();
            time_taken = new List<TimeSpan>();
            aura_texture = source.screen_source.ScreenManager.Content.Load<Texture2D>("Auras/aura_dryad");
        }

        /// <summary>
        /// Builds a fresh buff from the same source and copies the pending-heal lists into new
        /// lists, so the clone and the original advance independently.
        /// </summary>
        public override Buff Clone()
        {
            Race_Dryad_Buff buff = new Race_Dryad_Buff(source);
            buff.damage_to_heal = new List<float>(damage_to_heal);
            buff.damage_healed = new List<float>(damage_healed);
            buff.time_taken = new List<TimeSpan>(time_taken);
            Copy(buff);
            return buff;
        }

        /// <summary>
        /// Only positive losses count. A hit of 50 queues 40 to heal (80%), with 0 healed so far
        /// and the current game time as its start.
        /// </summary>
        public static void HealthLossReaction(Buff b, float amount, Hittable.RemoveHealthType type)
        {
            if (amount > 0)
            {
                Race_Dryad_Buff buff = (b as Race_Dryad_Buff);
                buff.damage_to_heal.Add(amount * 0.8f);
                buff.damage_healed.Add(0);
                buff.time_taken.Add(buff.afflicted_updatable.screen_source.time.gameTime);
            }
        }

        /// <summary>
        /// Every 0.25 s of game time, each pending entry gets one tick of damage_to_heal / (20 /
        /// 0.25), which is 1/80 of its total. For example, 40 queued heals 0.5 per tick, about 2 hp
        /// per second. These ticks are clamped at max_hp.
        /// </summary>
        public static void StepCB(Buff b)
        {
            float reload_time = 0.25f;
            
            float duration = 20;
            Race_Dryad_Buff dryad_buff = (b as Race_Dryad_Buff);

            if (misc.has_time_expired(reload_time, dryad_buff.last_heal_time, dryad_buff.afflicted_updatable.screen_source.time))
            {
                dryad_buff.last_heal_time = dryad_buff.afflicted_updatable.screen_source.time.gameTime;

                for (int i = 0; i < dryad_buff.time_taken.Count; i++)
                {
                    // Once an entry is 20 s old, any unpaid remainder is added in one step and the
                    // entry is dropped from all three lists.
                    if (misc.has_time_expired(duration, dryad_buff.time_taken[i], dryad_buff.afflicted_updatable.screen_source.time))
                    {
                        if (dryad_buff.damage_healed[i] < dryad_buff.damage_to_heal[i])
                        {
                            (dryad_buff.afflicted_updatable as Entity).current_hp += dryad_buff.damage_to_heal[i] - dryad_buff.damage_healed[i];
                        }

                        dryad_buff.time_taken.RemoveAt(i);
                        dryad_buff.damage_to_heal.RemoveAt(i);
                        dryad_buff.damage_healed.RemoveAt(i);
                        // Step back so the entry shifted into slot i by the removals is not
                        // skipped.
                        i--;
                    }
                    else
                    {
                        float diff = dryad_buff.damage_to_heal[i] / (duration / reload_time);
                        dryad_buff.damage_healed[i] += diff;
                        Entity e = (dryad_buff.afflicted_updatable as Entity);
                        if (e.current_hp + diff > e.max_hp)
                        {
                            e.current_hp = e.max_hp;
                        }
                        else
                        {
                            e.current_hp += diff;
                        }
                    }
                }
            }
        }

        public override void DrawAura(SpriteBatch batch)
        {
            if (source != null && source.body != null)
            {
                float left_to_heal = 0;
                for (int i = 0; i < damage_to_heal.Count; i++)
                {
                    left_to_heal += damage_to_heal[i] - damage_healed[i];
                }

                if (left_to_heal > 0)
                {
                    aura_rotation += .005f;

                    // Scale grows from 0.5 when nothing is owed to 2 at 50 owed; for example, 25
                    // left gives 1.25. MathHelper.Lerp does not clamp, so a larger debt draws a
                    // larger aura.
                    float size = MathHelper.Lerp(.5f, 2, left_to_heal / 50); // Magic numbers up the wazoo
                    batch.Draw(aura_texture, source.MyPositionInPixels, null, misc.ApplyAlpha(Color.White, 128), aura_rotation, new Vector2(aura_texture.Width / 2f, aura_texture.Height / 2f), size, SpriteEffects.None, 0);
                }
            }
        }
    }
}
