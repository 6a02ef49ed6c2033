/*
 * Runs a boss fight and its HUD for a game screen. Encounter reveals the room's objects and shows
 * the title and subtitle, then schedules IntroStart, which schedules FightStart, which sets active
 * and activates the room; subclasses hook into these steps through the virtual methods. During the
 * fight, ApplyHealthLoss lowers boss_health, calls PhaseChangeCallback or TickCallback when a
 * health fraction in ticks or cb_ticks is crossed, and calls Destroy at zero. Destroy schedules
 * the victory rewards (except on Challenge screens) and then releases the room. The static helpers
 * pick a boss type by current level and build the matching handler subclass.
 */
namespace Runers.Utilities
{
    using FarseerPhysics.SamplesFramework;
    using Microsoft;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Media;
    using Runers;
    using Runers.Objects;
    using Runers.ScreenSystem;
    using System;
    using System.Collections.Generic;
    using UberLibrary;
using Runers.Objects.Enemies;

    public class BossHandler
    {
        /// <summary>
        /// Chooses which of the three layouts DrawHealthbar uses.
        /// </summary>
        public BossHandlerMode mode;
        public float boss_health;
        public float boss_max_health;
        public float time_remaining;
        public string handler_title = "";
        public string handler_subtitle = "";
        public PhysicsGameScreen screen_source;
        /// <summary>
        /// Health fractions from 0 to 1 at which the fight moves to a new phase; the entry at index
        /// i leads to phase i + 2, and each one is also drawn as a tick mark on the healthbar.
        /// </summary>
        protected List<float> ticks;
        /// <summary>
        /// Health fractions that trigger TickCallback when crossed; unlike ticks, they change no
        /// phase and are not drawn.
        /// </summary>
        protected List<float> cb_ticks;
        /// <summary>
        /// In Countbar mode, true shows the amount used up (max minus current) instead of what is
        /// left.
        /// </summary>
        public bool countbar_up;
        /// <summary>
        /// In Countbar mode, true prints the number with one decimal; false truncates it to an int.
        /// </summary>
        public bool countbar_float;
        public int phase = 1;
        public Color bar_color = Color.Red; // Color of the miniboss health/countbar
        public List<string> conditions; // What objectives are needed to beat the boss
        public List<Progress> condition_progress; // Stores the current progress of the conditions
        public string countbar_label = "";
        public Enums.Runes rune_affiliation = Enums.Runes.none; // ID of the affiliated rune (matches Constants)
        /// <summary>
        /// Particle and sound ids returned by the screen's register calls; they hold -1 until the
        /// constructor fills them.
        /// </summary>
        private int spell_slot_particle= -1;
        private int triple_drop_particle = -1;
        private int unlockable_particle = -1;

        public bool active; // Is the boss logic going?

        //Sounds
        public int s_victory_power = -1;
        public int s_triple_drop = -1;
        public int s_unlockable = -1;
        public int s_unlockable_fanfare = -1;

        /// <summary>
        /// Multiplies the XP reward in Destroy: each tier is worth 300 XP.
        /// </summary>
        public int tier; // 1, 2, 3

        /// <summary>
        /// Registers every particle effect and sound the victory sequence uses once, up front, so
        /// Destroy only has to trigger them by id.
        /// </summary>
        public BossHandler(PhysicsGameScreen screen)
        {
            this.ticks = new List<float>();
            this.cb_ticks = new List<float>();
            this.condition_progress = new List<Progress>();
            this.conditions = new List<string>();
            this.screen_source = screen;
            this.spell_slot_particle = this.screen_source.RegisterPEMParticle("particles/xml/player_bonus_slot");
            this.triple_drop_particle = this.screen_source.RegisterPEMParticle("particles/non_spell_xml/triple_combiner_bosshandler");
            this.unlockable_particle = this.screen_source.RegisterPEMParticle("particles/non_spell_xml/secret_boss_unlockable");

            this.s_victory_power = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/misc/player_unlock_slot");
            this.s_triple_drop = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/misc/triple_combiner_handler_drop");
            this.s_unlockable = this.screen_source.RegisterSEMSoundEffect("sfx/player/secret_particle_sound");
            this.s_unlockable_fanfare = this.screen_source.RegisterSEMSoundEffect("sfx/player/secret_fanfare");
        }

        /// <summary>
        /// Subclasses must override this to place their boss; the base version only logs an error.
        /// </summary>
        public virtual void InitialSpawn(Room room)
        {
            Globals.ERROR("Error, InitialSpawn not overridden by: " + this.GetType());
        }

        /// <summary>
        /// Starts the encounter: reveals the room, shows the titles, and after a delay of 6 chains
        /// into IntroStart and then FightStart.
        /// </summary>
        public virtual void Encounter()
        {
            // Make the objects in the boss room visible
            this.screen_source.current_room.GetAllObjects(new[] { UpdatableType.Enemy, default(UpdatableType), UpdatableType.Destructible, UpdatableType.Buffplacer, UpdatableType.Pickup }).ForEach(u =>
            {
                // Objects of the listed types get drawn and animated from now on, so the room
                // becomes visible before the fight begins.
                u.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;
            });

            //Title
            uber_String us_title = new uber_String(this.handler_title);
            // Measures the title at the text scale of 6 that it would be drawn with, so that long
            // titles can be shrunk.
            Vector2 title_me = this.screen_source.sh.GetFont(us_title).MeasureString(this.handler_title) * 6;
            // Titles up to 1150 wide keep scale 6; wider ones are divided by (width - 450) / 700.
            // For example, a width of 1850 gives a divisor of 2 and a scale of 3. At exactly 1150
            // the divisor is 1, so the scale does not jump.
            float scale_adjust = 6 / (title_me.X > 1150 ? (title_me.X - 450) / 700 : 1);
            us_title = new uber_String(this.handler_title);           
            Vector2 pos= Resolution.GetVirtualCenter();
            // The first copy is a black shadow, offset by (2, 2) and drawn before the coloured
            // copy so that it sits behind it.
            pos += new Vector2(2, 2);
            us_title.add_position(pos.X, pos.Y, pos.X, pos.Y, 360);
            us_title.add_scale(scale_adjust, scale_adjust, 360);  
            us_title.add_opacity(0.0f, 1.0f, 120.0f, 90, uber_String.OpacityMode.linear, uber_String.OpacityLoopBehavior.reverse);
            us_title.add_color(Color.Black, Color.Black, 360);
            this.screen_source.string_handler.add(us_title);

            pos = Resolution.GetVirtualCenter();
            us_title = new uber_String(this.handler_title);
            us_title.add_position(pos.X, pos.Y, pos.X, pos.Y, 360);
            us_title.add_scale(scale_adjust, scale_adjust, 360);
            us_title.add_opacity(0.0f, 1.0f, 120.0f, 90, uber_String.OpacityMode.linear, uber_String.OpacityLoopBehavior.reverse);
            // The visible copy shifts from black to the colour of the affiliated rune;
            // rune_affiliation is used as an index into Constants.RUNE_COLORS.
            us_title.add_color(Color.Black, Constants.RUNE_COLORS[(int)this.rune_affiliation], 360);
            this.screen_source.string_handler.add(us_title);

            //Subtitle
            pos = Resolution.GetVirtualCenter() + new Vector2(0, 200);
            pos += new Vector2(2, 2);
            uber_String us_subtitle = new uber_String(this.handler_subtitle);
            us_subtitle.add_position(pos.X, pos.Y, pos.X, pos.Y, 360);
            us_subtitle.add_scale(2, 2, 360);
            us_subtitle.add_opacity(0.0f, 1.0f, 120.0f, 90, uber_String.OpacityMode.linear, uber_String.OpacityLoopBehavior.reverse);
            us_subtitle.add_color(Color.Black, Color.Black, 360);
            this.screen_source.string_handler.add(us_subtitle);

            pos = Resolution.GetVirtualCenter() + new Vector2(0, 200);
            us_subtitle = new uber_String(this.handler_subtitle);
            us_subtitle.add_position(pos.X, pos.Y, pos.X, pos.Y, 360);
            us_subtitle.add_scale(2, 2, 360);
            us_subtitle.add_opacity(0.0f, 1.0f, 120.0f, 90, uber_String.OpacityMode.linear, uber_String.OpacityLoopBehavior.reverse);
            us_subtitle.add_color(Color.Black, Constants.RUNE_COLORS[(int)this.rune_affiliation], 360);
            this.screen_source.string_handler.add(us_subtitle);

            // Encounter never calls IntroStart directly; it is scheduled through Script.
            Script.CallIn(this.screen_source, 6, this.IntroStart, null);
        }

        public virtual void IntroStart(RunersTime time, object data)
        {
            // The base intro has no wait: FightStart is scheduled with a delay of 0. Overrides can
            // lengthen this step.
            Script.CallIn(this.screen_source, 0, this.FightStart, null);
        }

        public virtual void FightStart(RunersTime time, object data)
        {
            // Every fight starts at phase 1; phase changes come from the ticks thresholds.
            phase = 1;
            this.active = true;
            this.screen_source.current_room.ActivateRoom(this.screen_source.time, false);
        }

        /// <summary>
        /// current_hp is the remaining health of the part that was hit. The boss never loses more
        /// than that part had left: with boss_health 100, current_hp 10 and damage 25, boss_health
        /// drops to 90.
        /// </summary>
        public void ApplyHealthLoss(float current_hp, float damage)
        {
            // Once health is at or below zero it is clamped to 0, so it never goes negative.
            if (boss_health <= 0)
            {
                boss_health = 0;
            }
            else
            {
                if (damage > current_hp)
                {
                    boss_health = boss_health - current_hp;
                }
                else
                {
                    boss_health -= damage;
                }
            }

            if (boss_health <= 0)
            {
                // Destroy runs before the threshold loops, so callbacks for this same hit still
                // fire after it.
                Destroy();
            }

            for (int i = 0; i < this.ticks.Count; i++)
            {
                // pre_percent is the health fraction after the hit; post_percent adds the damage
                // back to estimate the fraction before it.
                float pre_percent = this.boss_health / this.boss_max_health;
                float post_percent = (this.boss_health + damage) / this.boss_max_health;

                // A threshold counts as crossed when the hit carries health from above it to at or
                // below it. With max 100, going from 55 to 45 gives 0.55 and 0.45, so a tick at
                // 0.5 fires. Every tick the hit passes fires, in list order.
                if (pre_percent <= this.ticks[i] && post_percent > this.ticks[i])
                {
                    this.PhaseChangeCallback(i + 2);
                }
            }

            for (int i = 0; i < this.cb_ticks.Count; i++)
            {
                float pre_percent = this.boss_health / this.boss_max_health;
                float post_percent = (this.boss_health + damage) / this.boss_max_health;

                if (pre_percent <= this.cb_ticks[i] && post_percent > this.cb_ticks[i])
                {
                    this.TickCallback(cb_ticks[i]);
                }
            }
        }

        /// <summary>
        /// These setters write the values directly, with no clamping and no callbacks.
        /// </summary>
        public void SetHealth(float set_to)
        {
            this.boss_health = set_to;
        }

        public void AddHealth(float add)
        {
            this.boss_health += add;
        }

        public void SetTimeRemaining(float time)
        {
            this.time_remaining = time;
        }

        /// <summary>
        /// Empty hooks for subclasses; next_phase starts at 2.
        /// </summary>
        protected virtual void PhaseChangeCallback(int next_phase)
        {
        }

        protected virtual void TickCallback(float tick_threshold)
        {
        }

        /// <summary>
        /// Gives the bar fill fraction. A max of 0 is logged and treated as empty, and health at or
        /// below 0 gives 0. Values above max are not clamped, so the result can be more than 1.
        /// </summary>
        public float GetHealthPercent()
        {
            if (this.boss_max_health == 0)
            {
                Globals.ERROR("Boss max health not set");
                return 0;
            }
            if (this.boss_health <= 0)
            {
                return 0;
            }
            return this.boss_health / this.boss_max_health;
        }

        public virtual void Draw()
        {

        }

        public virtual void Update(RunersTime time)
        {
        }

        /// <summary>
        /// Draws nothing until FightStart has set active. All three modes share the same backer
        /// rectangle at (390, 80).
        /// </summary>
        public void DrawHealthbar()
        {
            if (!active)
            {
                return;
            }

            if (this.mode == BossHandlerMode.Healthbar)
            {
                screen_source.ScreenManager.SpriteBatch.Draw(DataLoader.UI_boss_health_backer, new Rectangle(390, 80, 500, 16), Color.White);
                Globals.DrawBar(420, 84, 440, 6, this.GetHealthPercent(), 1, DataLoader.UI_white_pixel, DataLoader.UI_white_pixel, bar_color, true, screen_source.ScreenManager.SpriteBatch);

                for (int i = 0; i < this.ticks.Count; i++)
                {
                    // Tick marks are placed along the 440-wide fill that starts at 420, plus 1. A
                    // tick at 0.5 lands at x = 421 + 220 = 641.
                    int x_pos = 421 + (int)(440 * this.ticks[i]);
                    Globals.DrawRectangle(x_pos, 85, 1, 4, 0, null, DataLoader.UI_white_pixel, screen_source.ScreenManager.SpriteBatch);
                }
            }
            else if (mode == BossHandlerMode.Timebar)
            {
                screen_source.ScreenManager.SpriteBatch.Draw(DataLoader.UI_boss_health_backer, new Rectangle(390, 80, 500, 16), Color.White);
                // Timebar and Countbar use a narrower fill starting at 485, which leaves room on
                // the left for the text. The fill still follows GetHealthPercent.
                Globals.DrawBar(485, 82, 380, 10, this.GetHealthPercent(), 1, DataLoader.UI_white_pixel, DataLoader.UI_white_pixel, bar_color, true, screen_source.ScreenManager.SpriteBatch);

                string s_time = Globals.FloatToTime(this.time_remaining);
                // The formatted time is split on ':' and drawn piece by piece, 25 apart. Every
                // piece after the first gets a ": " prefix, and the first is nudged 5 to the
                // right.
                string[] segments = s_time.Split(':');
                for (int i = 0; i < segments.Length; i++)
                {
                    Vector2 size = screen_source.ScreenManager.Fonts.FloatingCombatTextFont.MeasureString(s_time);
                    screen_source.ScreenManager.SpriteBatch.DrawString(screen_source.ScreenManager.Fonts.FloatingCombatTextFont, (i == 0 ? "" : ": ") + segments[i], new Vector2(405 + (i==0?5:0) + (i * 25), 76), Color.White, 0, Vector2.Zero, .55f, SpriteEffects.None, 0);
                }
            }
            else if (this.mode == BossHandlerMode.Countbar)
            {
                screen_source.ScreenManager.SpriteBatch.Draw(DataLoader.UI_boss_health_backer, new Rectangle(390, 80, 500, 16), Color.White);
                Globals.DrawBar(485, 82, 380, 10, this.GetHealthPercent(), 1, DataLoader.UI_white_pixel, DataLoader.UI_white_pixel, bar_color, true, screen_source.ScreenManager.SpriteBatch);

                if (this.countbar_float)
                {
                    // With countbar_up, max 20 and health 5 this shows 15; without it, it shows 5.
                    float num = this.countbar_up ? (this.boss_max_health - this.boss_health) : this.boss_health;
                    screen_source.ScreenManager.SpriteBatch.DrawString(screen_source.ScreenManager.Fonts.FloatingCombatTextFont, num.ToString("F1"), new Vector2(415, 76), Color.White, 0, Vector2.Zero, .55f, SpriteEffects.None, 0);
                    screen_source.ScreenManager.SpriteBatch.DrawString(screen_source.ScreenManager.Fonts.FloatingCombatTextFont, this.countbar_label, new Vector2(460, 76), Color.White, 0, Vector2.Zero, .55f, SpriteEffects.None, 0);
                }
                else
                {
                    // The int is right-aligned to x = 435 by subtracting its measured width times
                    // the 0.55 draw scale; the label starts at 435.
                    int num = (int)(this.countbar_up ? (this.boss_max_health - this.boss_health) : this.boss_health);
                    Vector2 s_num = screen_source.ScreenManager.Fonts.FloatingCombatTextFont.MeasureString(num.ToString());
                    screen_source.ScreenManager.SpriteBatch.DrawString(screen_source.ScreenManager.Fonts.FloatingCombatTextFont, num.ToString(), new Vector2(435 - s_num.X * .55f, 76), Color.White, 0, Vector2.Zero, .55f, SpriteEffects.None, 0);
                    screen_source.ScreenManager.SpriteBatch.DrawString(screen_source.ScreenManager.Fonts.FloatingCombatTextFont, this.countbar_label, new Vector2(435, 76), Color.White, 0, Vector2.Zero, .55f, SpriteEffects.None, 0);
                }
            }
        }

        /// <summary>
        /// Ends the boss. Outside Challenge screens it freezes the player and queues the reward
        /// sequence as a Script; on every screen type it then releases the room. secret_unlocked
        /// adds the secret celebration to the sequence.
        /// </summary>
        public virtual void Destroy(bool secret_unlocked=false)
        {
            if (this.screen_source.screen_type != PhysicsGameScreen.PhysicsScreenType.Challenge)
            {
                // Clears the screen's reference to this handler straight away. The queued script
                // only refers to the screen, the player and ids held in fields.
                screen_source.boss_handler = null;
                
                RoomController.MyPlayer().UnlockSpellSlot();
                // The player stays locked until the last scripted step calls Unlock.
                RoomController.MyPlayer().Lock();

                Script end = new Script();
                // Script timeline: at 2.5 the unlock sound and a particle burst on the player, at
                // 5.5 the status text.
                end.AddFunction(new ScriptFunction((time, data) =>
                {
                    screen_source.PlaySEMSoundEffect(Vector2.Zero, s_victory_power, .1f, 0);
                    TimedEmitter.Emit(screen_source, spell_slot_particle, 2.5f, RoomController.MyPlayer(), 1f);
                }), 2.5f, null, false);
                end.AddFunction(new ScriptFunction((time, data) =>
                {
                    RoomController.MyPlayer().CreateStatusText("Spell Slot Unlocked", Color.White);
                }), 5.5f, null, false);

                // Trigger secret particles
                if (secret_unlocked)
                {
                    // Saves the file right away, rather than in a scripted step, when a secret is
                    // unlocked.
                    RunersFile.SaveFile();

                    ScriptFunction trigger_particles = new ScriptFunction((time, data) =>
                    {
                        screen_source.TriggerPEMParticle(unlockable_particle, RoomController.MyPlayer().MyPositionInPixels);
                        screen_source.PlaySEMSoundEffect(Vector2.Zero, s_unlockable, .1f, 1);
                    });

                    end.AddFunction(new ScriptFunction((time, data) =>
                    {
                        // A white fade at 7, with bursts of the secret particle every third from 7
                        // to 9.
                        screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 1, DataLoader.UI_white_pixel, uber_Misc.ApplyAlpha(Color.White, 120), 0);
                    }), 7, null, false);
                    end.AddFunction(trigger_particles, 7, null, false);
                    end.AddFunction(trigger_particles, 7 + .33f, null, false);
                    end.AddFunction(trigger_particles, 7 + .66f, null, false);
                    end.AddFunction(trigger_particles, 8, null, false);
                    end.AddFunction(trigger_particles, 8 + .33f, null, false);
                    end.AddFunction(trigger_particles, 8 + .66f, null, false);
                    end.AddFunction(trigger_particles, 9, null, false);
                    end.AddFunction(new ScriptFunction((time, data) =>
                    {
                        screen_source.PlaySEMSoundEffect(Vector2.Zero, s_unlockable_fanfare, .3f, 0);
                        // The popup is scheduled 1 after the script's EndTime so far. When
                        // accepted, it sets the global pause state back to Unpaused.
                        PopUpDialogScreen msg = new PopUpDialogScreen(PopUpDialogScreen.PopupDialogType.Ok, true, false, "You have unlocked something mysterious! Check the unlockables screen to find out what!", "");
                        msg.OnAccept += (sender, args) =>
                        {
                            Globals.paused = Enums.PauseState.Unpaused;
                        };
                        screen_source.ScreenManager.AddScreen(msg);
                    }), end.EndTime + 1, null, false);
                }
                end.AddFunction(new ScriptFunction((time, data) =>
                {
                    // The final step is scheduled 1.5 after the script's EndTime so far, which
                    // includes the secret steps when they were added. It frees the player and
                    // drops the rewards.
                    RoomController.MyPlayer().Unlock();
                    // Spawn a combiner pickup
                    CombinerPickup pickup = new CombinerPickup(this.screen_source, 3, -1);
                    pickup.CreatePhysicalObject();
                    pickup.body.Position = screen_source.current_room.RoomCenter;
                    screen_source.objects.Add(pickup);

                    // spawn two healthpacks
                    for (int i = 0; i < 2; i++)
                    {
                        Healthpack hp = new Healthpack(screen_source, -1);
                        hp.CreatePhysicalObject();
                        hp.body.Position = screen_source.current_room.RandomPointInRoom(1);
                        screen_source.objects.Add(hp);
                        screen_source.TriggerPEMParticle(this.triple_drop_particle, hp.MyPositionInPixels);
                    }
                    // Tier 2, for example, awards 600 XP.
                    RoomController.MyPlayer().AwardXP(300 * this.tier);

                    screen_source.TriggerPEMParticle(this.triple_drop_particle, pickup.MyPositionInPixels);
                    screen_source.PlaySEMSoundEffect(Vector2.Zero, s_triple_drop, .15f, 0);
                }), end.EndTime + 1.5f, null, false);

                // Adding the script to the screen's objects is what makes it run.
                screen_source.objects.Add(end);
            }

            /* CLEANUP */

            screen_source.current_room.boss_dead = true; // We are declaring any children of the room retired
            // This cleanup also runs on Challenge screens. It marks the room's boss as dead,
            // unlocks the room and clears its handler reference.
            screen_source.current_room.Unlock(false); // Opens the room, thereby allowing things to clean up properly
            screen_source.current_room.boss_handler = null;

            // Music stops only in a Level screen's boss room.
            if(screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Level && screen_source.current_room.boss_room)
            {
                MediaPlayer.Stop();
            }
        }

        /// <summary>
        /// Called after a boss secret was unlocked: the first secret found earns Secret Hunter, and
        /// unlocking every boss secret earns Secret Hoarder.
        /// </summary>
        protected void CheckSecretAchievements()
        {
            // Null entries in the library are skipped and count toward neither total. An
            // unlockable counts as found when its progress is anything other than Locked.
            int found = 0, total = 0;
            foreach (BossUnlockable unlockable in BossUnlockableLibrary.boss_unlockables)
            {
                if (unlockable == null)
                    continue;
                total++;
                if (unlockable.progress != Progress.Locked)
                    found++;
            }
            if (found > 0)
                AchievementLibrary.AchieveAchievement(Enums.MasterAchievementList.SecretHunter);
            if (found == total)
                AchievementLibrary.AchieveAchievement(Enums.MasterAchievementList.SecretHoarder);
        }

        /// <summary>
        /// Calls Begin and End on the SpriteBatch itself, so the caller must not have a batch open.
        /// condition_progress needs an entry for every condition.
        /// </summary>
        public void DrawObjectives(GameTime gameTime)
        {
            if (this.conditions.Count > 0)
            {
                int line_adjust = 0;
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                for (int i = 0; i < this.conditions.Count; i++)
                {
                    // Colour shows each condition's progress: yellow by default, crimson when
                    // Locked, light green when Completed.
                    Color color_state = Color.Yellow;
                    if (this.condition_progress[i] == Progress.Locked)
                    {
                        color_state = Color.Crimson;
                    }
                    if (this.condition_progress[i] == Progress.Completed)
                    {
                        color_state = Color.LightGreen;
                    }

                    // line_adjust counts the wrapped lines drawn so far and is advanced by the ref
                    // call. The saved value places this condition below the earlier lines, 16 per
                    // line plus 5 per earlier condition, and the arrow beside it uses the same
                    // row.
                    int line_adjust_save = line_adjust;
                    uber_Misc.DrawText(screen_source.ScreenManager.SpriteBatch, screen_source.ScreenManager.Fonts.DetailsFont, Globals.StringMultilinePixels(conditions[i], 200, screen_source.ScreenManager.Fonts.DetailsFont, ref line_adjust),
                        new Vector2(65, 135 + (line_adjust_save * 16) + (i * 5)), Enums.HAlign.Left, color_state, 1f, 0f);

                    screen_source.ScreenManager.SpriteBatch.Draw(DataLoader.UI_sideways_arrow, new Rectangle(45, 135 + (16 * line_adjust_save) + (i * 5), 16, 16), Color.White);
                }
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        // Spawns a specific registered handler
        public static BossHandler SpawnSpecificBossHandler(Enums.MasterBossList boss_type, PhysicsGameScreen screen_source)
        {
            // Each boss type maps to one handler subclass; any type not listed returns null.
            if (boss_type == Enums.MasterBossList.Speed1)
            {
               return new Enemy_SpeedBossBat_Handler(screen_source);
            }
            else if (boss_type == Enums.MasterBossList.Water1)
            {
                return new Enemy_GlobuleBoss_Handler(screen_source);
            }
            else if (boss_type == Enums.MasterBossList.Fire2)
            {
                return new Enemy_Phoenix_Matriarch_Handler(screen_source);
            }
            else if (boss_type == Enums.MasterBossList.Mind2)
            {
                return new Enemy_Maniacal_Jester_Handler(screen_source);
            }
            else if (boss_type == Enums.MasterBossList.Light2)
            {
                return new Enemy_FallenPaladins_Handler(screen_source);
            }
            else if (boss_type == Enums.MasterBossList.Shock3)
            {
                return new Enemy_Ancient_Laboratory_Handler(screen_source);
            }
            else if (boss_type == Enums.MasterBossList.Earth3)
            {
                return new Enemy_Guardian_Handler(screen_source);
            }
            else if (boss_type == Enums.MasterBossList.Dark3)
            {
                return new Enemy_Shadow_Wraith_Handler(screen_source);
            }
            else if (boss_type == Enums.MasterBossList.Entropy1)
            {
                return new Enemy_ChaoticOne_Handler(screen_source);
            }

            return null;
        }

        // Spawn a random boss for the current level
        public static Enums.MasterBossList GetRandomBossType()
        {
            // Levels up to 3 draw from the tier 1 bosses, 4 to 6 from tier 2, and higher levels
            // from tier 3, with one of three picked in each band.
            if (Globals.current_level <= 3)
            {
                int type = Globals.RandomInt(3);
                if (type == 0)
                {
                    return Enums.MasterBossList.Speed1;
                }
                else if (type == 1)
                {
                    return Enums.MasterBossList.Water1;
                }
                else if (type == 2)
                {
                    return Enums.MasterBossList.Entropy1;
                }
            }
            else if (Globals.current_level <= 6)
            {
                int type = Globals.RandomInt(3);
                if (type == 0)
                {
                    return Enums.MasterBossList.Fire2;
                }
                else if (type == 1)
                {
                    return Enums.MasterBossList.Mind2;
                }
                else if (type == 2)
                {
                    return Enums.MasterBossList.Light2;
                }
            }
            else
            {
                int type = Globals.RandomInt(3);
                if (type == 0)
                {
                    return Enums.MasterBossList.Shock3;
                }
                else if (type == 1)
                {
                    return Enums.MasterBossList.Earth3;
                }
                else if (type == 2)
                {
                    return Enums.MasterBossList.Dark3;
                }
            }

            // This fallback is reached only if the random value matches none of the three
            // branches. It is logged and Speed1 is returned.
            Globals.ERROR("Unable to find boss to spawn");
            return Enums.MasterBossList.Speed1;
        }

        public enum BossHandlerMode
        {
            Healthbar,
            Timebar,
            Countbar
        }
    }
}
