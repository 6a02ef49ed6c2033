/*
 * Holds the behavior shared by enemy subclasses: building the physics body, scaling stats at
 * setup, reacting to hits and contacts, animating by facing, and dying. The constructor fills the
 * lists and loads behaviors and a switched-off light; ReadyGo then loads content, places the body
 * and calls FinalizeSetup, which layers champion, difficulty, tileset or boss changes onto the
 * base stats before RecalculateStats folds buffs into density, mass and collision category. Each
 * frame Update ticks buffs, behaviors and spells, and Draw renders the sprite through utm.
 * Subclasses choose sounds, hurt and cast animations and contact attacks by assigning the
 * protected delegate fields to the premade functions here. Death goes through Die, which is
 * guarded by remove_me so its drops, XP and cleanup run once.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using UberLibrary;
using FarseerPhysics.Common;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Krypton.Lights;

namespace Runers.Objects
{
    [Serializable]
    public abstract class Enemy : Entity
    {
        //Delegates
        protected delegate void OnHitTextureFunction();

        /// <summary>
        /// Receives the damage actually taken, so the sound can scale its volume through
        /// GetHitVolumeFromDamageTaken.
        /// </summary>
        protected delegate void OnHitSoundFunction(float damage_taken);

        protected delegate void OnHitUniqueFunction();

        protected delegate void SpellCastTextureFunction();

        protected delegate void UpdateDirectionTextureFunction();

        protected delegate void DieSoundFunction();

        /// <summary>
        /// Its return value becomes the contact result in CollisionEventMelee, so true keeps the
        /// attacking contact solid.
        /// </summary>
        protected delegate bool CollisionAttackFunction(Fixture b);

        protected delegate void CollisionAttackSoundFunction();



        protected delegate void FinalizeChampBehaviorFunction();

        //Variables
        const int generic_texture_fade_frames = 10;
        /// <summary>
        /// Names a technique on the screen manager's _basicEffect; an empty string makes Draw begin
        /// its sprite batch with no effect at all.
        /// </summary>
        public string draw_effect_technique = "";
        /// <summary>
        /// Replaces max_hp as the divisor when hit-sound volume is scaled; 0 makes every hit sound
        /// play at full volume.
        /// </summary>
        protected float override_on_hit_max_hp = -1;//if -1, does nothing... 
        public List<Buff> applies_on_hit;
        /// <summary>
        /// Owns the animations; Draw and Update touch it only when it is non-null.
        /// </summary>
        public uber_TextureManager utm;
        /// <summary>
        /// Set at the end of FinalizeSetup; once true, later calls skip the stat changes so they
        /// never stack, though FinishInit and RecalculateStats still run again.
        /// </summary>
        public bool setup_finalized = false;
        public Effect draw_effect = null;
        /// <summary>
        /// Given to the player by AwardXP; ApplyChampionStats raises it by half.
        /// </summary>
        public float xp = 0;
        /// <summary>
        /// Blocks both branches of AwardXP; RemoveDrops sets it to stop XP and the Soul Absorption
        /// count for this enemy.
        /// </summary>
        public bool awarded_xp = false;
        /// <summary>
        /// Whether killing this enemy counts toward the Soul Absorption trait.
        /// </summary>
        public bool soul_absorption_enabled = true;
        /// <summary>
        /// The arena sets this to the champion's place in its queue, 1 to 5; -1 when unset.
        /// </summary>
        public int num_mods_override = -1;
        /// <summary>
        /// Seconds a cast holds this enemy's attention, for enemies with a longer cast pose.
        /// </summary>
        protected float casting_attention_duration;
        //Reactions
        protected float s_hit_volume = 0.1f;
        protected float s_attack_volume = 0.1f;
        protected float s_die_volume = 0.1f;
        /// <summary>
        /// Sound ids where -1 means unset; the numbered sound functions pass the first one, two or
        /// three ids of a group to PlayRandomSEMSoundEffect.
        /// </summary>
        protected int s_hit1 = -1, s_hit2 = -1, s_hit3 = -1;
        protected int s_die1 = -1, s_die2 = -1, s_die3 = -1;
        protected int s_attack1 = -1, s_attack2 = -1, s_attack3 = -1;
        /// <summary>
        /// Particle id handed to TriggerPEMParticle at the enemy's pixel position when it dies.
        /// </summary>
        protected int particle_die = -1;

        //protected function pointers
        protected OnHitTextureFunction on_hit_texture_function = null;
        /// <summary>
        /// Each delegate stays null unless a subclass assigns one, and every call site in this
        /// class checks for null before invoking.
        /// </summary>
        protected OnHitSoundFunction on_hit_sound_function = null;
        protected OnHitUniqueFunction on_hit_unique_function = null;
        protected SpellCastTextureFunction spell_cast_texture_function = null;
        protected UpdateDirectionTextureFunction update_direction_texture_function = null;
        protected DieSoundFunction die_sound_function = null;
        /// <summary>
        /// Read by CollisionEventMelee when this enemy touches a target it may attack.
        /// </summary>
        protected CollisionAttackFunction collision_attack_funtion = null;
        protected CollisionAttackSoundFunction collision_attack_sound_function = null;
        protected FinalizeChampBehaviorFunction finalize_champ_behavior_function = null;

        //Constructors
        public Enemy(PhysicsGameScreen screensource, int unique_id_override)
        {
            // -1 asks RoomController for a fresh id; any other value is used as given.
            if (unique_id_override == -1)
            {
                unique_instance_id = RoomController.NextEnemyUniqueID();
            }
            else
            {
                unique_instance_id = unique_id_override;
            }
            // AwardXP only counts Soul Absorption while this stays Enemy, and RecalculateStats
            // picks Cat2 only when it reads Player.
            updatable_type = UpdatableType.Enemy;

            screen_source = screensource;
            // Every list the hit, buff and status code walks is created here, so none of them is
            // null once construction ends.
            utm = new uber_TextureManager();
            buff_placer_tick_times = new List<TimeSpan>();
            buffs = new List<Buff>();
            applies_on_hit = new List<Buff>();
            bullet_states = new List<BulletState>();
            drop_table = new DropTable();
            recently_hit_by = new List<int>();
            status_text_queue = new Queue<uber_String>();
            LoadBehaviors();
            // The light starts switched off; Update moves it with the enemy and Die removes it
            // from the Krypton light list.
            LoadLight(screen_source, 55, Color.White, 1f, 0.7f, ShadowType.Illuminated, false);
            if (light != null)
            {
                light.Deactivate();
            }
        }

        //Setups things like life
        public virtual void FinalizeSetup()
        {
            if (setup_finalized == false)
            {
                // Champion changes go first so the doubled base_hp is also scaled by difficulty:
                // base 100 at difficulty 3 becomes 200 × 1.4 = 280.
                if (is_champion)
                {
                    ApplyChampionStats();
                    LoadChampionBehaviors();
                }
                // current_hp and max_hp are set before the bonus stats so the RootCave bonus can
                // scale max_hp and refill current_hp from it.
                current_hp = ApplyLifeScaling(base_hp);
                max_hp = current_hp;
                // Non-bosses get random difficulty rolls plus the tileset bonus; bosses get only
                // ApplyBossBonusStats.
                if (is_boss == false)
                {
                    ApplyRegularBonusStats();
                }
                else
                {
                    ApplyBossBonusStats();
                }
            }
            // Runs on every call, even after setup was finalized, then RecalculateStats folds the
            // current buffs into the final stats.
            this.bm.FinishInit(this);
            RecalculateStats();
            setup_finalized = true;
        }

        //Adds various stats to the enemy based upon the level
        Point stat_range_small = new Point(0, 0);
        Point stat_range_big = new Point(0, 0);
        /// <summary>
        /// Rolls a random offset for each stat from ranges chosen by Globals.difficulty_level, 1 to
        /// 10. Higher levels shift the ranges upward, so rolls favor the enemy more. Stats where
        /// lower values help the enemy, cooldowns and damage input, subtract the roll, so a
        /// positive roll strengthens the enemy in every case.
        /// </summary>
        public void ApplyRegularBonusStats()
        {
            // The random bonuses apply only on adventure screens. On any other screen the enemy
            // keeps its stats unchanged.
            if (screen_source.screen_type != PhysicsGameScreen.PhysicsScreenType.Adventure)
            {
                return;
            }
            // The small range changes rune levels by whole numbers; the big, large and damage
            // ranges are read as percentages through the division by 100.
            Point stat_range_small = new Point(0, 0);
            Point stat_range_big = new Point(0, 0);
            Point stat_range_large = new Point(0, 0);
            Point stat_range_damage = new Point(0, 0);
            // Worked case at difficulty 5: a roll of 8 from the big range lowers base_cooldown by
            // 0.08, and a roll of -30 from the damage range lowers base_damage_output by 0.30.
            switch (Globals.difficulty_level)
            {
                // Per level, the big range moves up by 1 at its low end and 2 at its high end, the
                // large range by 2 and 4, and the damage range by 5 on both ends.
                case 1:
                    stat_range_small = new Point(-4, 0);
                    stat_range_big = new Point(-9, 0);
                    stat_range_large = new Point(-18, 4);
                    // The damage range is never positive, reaching (-25, 0) at level 10, so these
                    // rolls never raise base_damage_output.
                    stat_range_damage = new Point(-70, -45);
                    break;
                case 2:
                    stat_range_small = new Point(-3, 1);
                    stat_range_big = new Point(-8, 2);
                    stat_range_large = new Point(-16, 8);
                    stat_range_damage = new Point(-65, -40);
                    break;
                case 3:
                    stat_range_small = new Point(-3, 3);
                    stat_range_big = new Point(-7, 4);
                    stat_range_large = new Point(-14, 12);
                    stat_range_damage = new Point(-60, -35);
                    break;
                case 4:
                    stat_range_small = new Point(-2, 4);
                    stat_range_big = new Point(-6, 6);
                    stat_range_large = new Point(-12, 16);
                    stat_range_damage = new Point(-55, -30);
                    break;
                case 5:
                    stat_range_small = new Point(-1, 5);
                    stat_range_big = new Point(-5, 8);
                    stat_range_large = new Point(-10, 20);
                    stat_range_damage = new Point(-50, -25);
                    break;
                case 6:
                    stat_range_small = new Point(00, 6);
                    stat_range_big = new Point(-4, 10);
                    stat_range_large = new Point(-8, 24);
                    stat_range_damage = new Point(-45, -20);
                    break;
                case 7:
                    stat_range_small = new Point(+1, 7);
                    stat_range_big = new Point(-3, 12);
                    stat_range_large = new Point(-6, 28);
                    stat_range_damage = new Point(-40, -15);
                    break;
                case 8:
                    stat_range_small = new Point(+2, 8);
                    stat_range_big = new Point(-2, 14);
                    stat_range_large = new Point(-4, 32);
                    stat_range_damage = new Point(-35, -10);
                    break;
                case 9:
                    stat_range_small = new Point(+3, 9);
                    stat_range_big = new Point(-1, 16);
                    stat_range_large = new Point(-2, 36);
                    stat_range_damage = new Point(-30, -5);
                    break;
                case 10:
                    stat_range_small = new Point(+4, 10);
                    stat_range_big = new Point(+0, 18);
                    stat_range_large = new Point(0, 40);
                    stat_range_damage = new Point(-25, 0);
                    break;
                // An unexpected difficulty logs an error and leaves every range at (0, 0), and the
                // rolls below still run with them.
                default:
                    Globals.ERROR("WEIRD ERROR WHILE APPLYING RANDOM ENEMY STATS");
                    break;
            }
            // Assumes rune_levels holds at least ten entries; each rune draws its own roll from
            // the small range.
            for (int i = 0; i < 10; i++)
            {
                rune_levels[i] += Globals.RandomIntBetween(stat_range_small.X, stat_range_small.Y);
            }
            // Each stat draws its own roll, so two stats that share a range still come out
            // different.
            base_cooldown -= Globals.RandomIntBetween(stat_range_big.X, stat_range_big.Y) / 100f;
            base_damage_input -= Globals.RandomIntBetween(stat_range_big.X, stat_range_big.Y) / 100f;
            base_global_cooldown -= Globals.RandomIntBetween(stat_range_big.X, stat_range_big.Y) / 100f;
            base_bullet_duration += Globals.RandomIntBetween(stat_range_big.X, stat_range_big.Y) / 100f;
            base_bullet_speed += Globals.RandomIntBetween(stat_range_big.X, stat_range_big.Y) / 100f;
            // Density and bullet size use the wider large range, the stats with the biggest
            // swings.
            base_density_multiplier += Globals.RandomIntBetween(stat_range_large.X, stat_range_large.Y) / 100f;
            base_bullet_density += Globals.RandomIntBetween(stat_range_large.X, stat_range_large.Y) / 100f;
            base_bullet_size += Globals.RandomIntBetween(stat_range_large.X, stat_range_large.Y) / 100f;
            base_damage_output += Globals.RandomIntBetween(stat_range_damage.X, stat_range_damage.Y) / 100f;
            // Tileset bonuses are only reached through this path, so bosses and non-adventure
            // screens never receive them.
            ApplyTilesetBonusStats();
        }

        //Applies stats from the tileset/environment
        private void ApplyTilesetBonusStats()
        {

            // Each tileset adds one flat bonus; these effects must stay in step with the messages
            // in GetTilesetBuffMessage. The checks are separate ifs, but a flag can match only one
            // of them.
            if (screen_source.tileset.flag == Tilesets.Cave)
            {
                base_move_speed_multiplier += .1f;
            }
            if (screen_source.tileset.flag == Tilesets.Mine)
            {
                base_bullet_size += .1f;
            }
            if (screen_source.tileset.flag == Tilesets.RootCave)
            {
                // RootCave raises max_hp by 10% and refills current_hp to it, so an enemy with 180
                // max hp starts at 198 of 198.
                max_hp *= 1.1f;
                current_hp = max_hp;
            }
            if (screen_source.tileset.flag == Tilesets.Ice)
            {
                // Lowering damage input is what GetTilesetBuffMessage reports as 10% more defense.
                base_damage_input -= .1f;//less damage taken
            }
            if (screen_source.tileset.flag == Tilesets.Fire)
            {
                // Crit chance is kept in whole percent, unlike the fractional bonuses on the other
                // tilesets.
                base_crit_chance += 5;
            }
            if (screen_source.tileset.flag == Tilesets.Ruin1)
            {
                base_bullet_speed += .1f; ;
            }
            if (screen_source.tileset.flag == Tilesets.NetherRealm)
            {
                base_cooldown -= .1f;
            }
            if (screen_source.tileset.flag == Tilesets.EvilAltar)
            {
                base_bullet_duration += .1f;
            }
            if (screen_source.tileset.flag == Tilesets.Infernal)
            {
                base_damage_output += .1f;
            }
        }
        /// <summary>
        /// Returns the player-facing text for the bonus ApplyTilesetBonusStats gives on a tileset;
        /// any other tileset logs an error and returns a fixed error message.
        /// </summary>
        public static string GetTilesetBuffMessage(Tilesets flag)
        {

            if (flag == Tilesets.Cave)
            {
                return "Enemies move 10% faster";
            }
            if (flag == Tilesets.Mine)
            {
                return "Enemy bullets are 10% bigger";
            }
            if (flag == Tilesets.RootCave)
            {
                return "Enemies have 10% more health";
            }
            if (flag == Tilesets.Ice)
            {
                return "Enemies have 10% more defense";
            }
            if (flag == Tilesets.Fire)
            {
                return "Enemies have 5% more crit chance";
            }
            if (flag == Tilesets.Ruin1)
            {
                return "Enemy bullets move 10% faster";
            }
            if (flag == Tilesets.NetherRealm)
            {
                return "Enemies have 10% lower cooldowns";
            }
            if (flag == Tilesets.EvilAltar)
            {
                return "Enemy bullets last 10% longer";
            }
            if (flag == Tilesets.Infernal)
            {
                return "Enemies deal 10% more damage";
            }
            Globals.ERROR("Unable to get tileset buff message for tileset " + flag.ToString());
            return "ERROR! OH NO!";

        }
        //Applies stats from being a boss
        public void ApplyBossBonusStats()
        {
            // Like the regular bonuses, this applies only on adventure screens.
            if (screen_source.screen_type != PhysicsGameScreen.PhysicsScreenType.Adventure)
            {
                return;
            }
            // Assigns rather than adds, so on adventure screens a boss's base_damage_output
            // becomes exactly 0.5 whatever its subclass set.
            base_damage_output = 0.5f;
        }

        //Basic draw
        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            // The debug toggle draws the behavior manager's debug view on top of the base drawing.
            if (Globals.secret_behavior_toggle)
            {
                bm.DrawDebug();
            }
            // Each overlay opens and closes its own sprite batch with the camera transform, so it
            // never nests inside another batch.
            if (Globals.showEnemyNames && body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend,
                    SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));

                // The name is placed body_size physics units from the body's center, then the
                // whole position is converted to pixels.
                float half_the_size = 1 * body_size;
                uber_Misc.DrawTextFast(screen_source.ScreenManager.SpriteBatch, screen_source.ScreenManager.Fonts.DetailsFont,
                    name, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(this.body.Position + new Vector2(0, half_the_size)), HAlign.Center, Color.White);

                screen_source.ScreenManager.SpriteBatch.End();
            }

            // Spells are drawn before the sprite, whether or not the enemy is dead.
            for (int i = 0; i < bm.spells.Count; i++)
            {
                bm.spells[i].spell.Draw(time);
            }
            //Draw texture
            if (dead == false && utm != null)
            {
                // Drawing is skipped when neither a standard nor an inserted animation is set,
                // which utm marks with a negative index.
                if (utm.standard_animation >= 0 || utm.inserted_animation >= 0)
                {
                    // _basicEffect is passed only when a technique is named; in Deferred mode the
                    // effect is applied at End, so picking the technique after Begin still takes
                    // effect.
                    screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null,
                        null, null, draw_effect_technique == "" ? null : screen_source.ScreenManager._basicEffect, Resolution.getTransformationMatrix(screen_source.Camera.View));

                    Color this_color = Color.White;
                    // red_flash counts down by one per draw from generic_texture_fade_frames,
                    // raising green and blue from 0 back to 255: at 10 the sprite is pure red, at
                    // 5 both channels are 127, at 0 it is untinted.
                    if (red_flash > 0)
                    {
                        this_color = Color.FromNonPremultiplied(
                            255,
                            (int)MathHelper.Lerp(0, 255, 1 - (red_flash / (float)(generic_texture_fade_frames))),
                            (int)MathHelper.Lerp(0, 255, 1 - (red_flash / (float)(generic_texture_fade_frames))),
                            255);
                        red_flash -= 1;
                    }

                    // The direction function chooses the standard animation just before drawing,
                    // from the current behavior's direction and the body's speed.
                    if (update_direction_texture_function != null)
                    {
                        update_direction_texture_function.Invoke();
                    }
                    if (draw_effect_technique != "")
                    {
                        screen_source.ScreenManager._basicEffect.CurrentTechnique = screen_source.ScreenManager._basicEffect.Techniques[draw_effect_technique];
                    }





                    // Only animations flagged use_body_rotation turn with the body; the rest are
                    // drawn upright.
                    if (utm.GetCurrentAnimation().use_body_rotation)
                    {
                        utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, this_color, body.Rotation, SpriteEffects.None, 0, 1f);
                    }
                    else
                    {
                        utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, this_color, 0, SpriteEffects.None, 0, 1f);
                    }

                    screen_source.ScreenManager.SpriteBatch.End();
                }
            }
        }

        #region Creation Methods
        //Basic standard body
        public void CreateStandardBody()
        {
            // Disposing the old body first keeps only one body per enemy in the world. The circle
            // takes body_size as radius and the current density, and the high linear damping stops
            // the enemy quickly once its behaviors stop pushing.
            if (body != null)
            {
                body.Dispose();
            }
            body = BodyFactory.CreateCircle(screen_source.World, body_size, GetCurrentDensity());
            body.FixedRotation = true;
            body.Friction = 0.2f;
            body.LinearDamping = 5.0f;
            // CollisionEvent decides which contacts are solid, and SeparationEvent clears bullet
            // ids from recently_hit_by.
            body.OnCollision += CollisionEvent;
            body.OnSeparation += SeparationEvent;
            ApplyStandardBodyValues();
        }
        public void ApplyStandardBodyValues()
        {
            // Records base_mass from the new body; RecalculateStats later sets Mass to base_mass
            // times the density multiplier, so this has to run after the body's fixtures exist.
            // The position is reset here and set again by ReadyGo.
            body.UserData = this;
            body.IsStatic = false;
            body.Position = Vector2.Zero;
            body.CollisionCategories = Category.Cat4;
            base_mass = body.Mass;
        }
        #endregion
        #region Update methods

        //Status/stat update methods
        public override void RecalculateStats()
        {
            // Multiplies every buff's density together, so buffs of 0.5 and 3 give 1.5 times
            // base_density, and no buffs leave it unchanged.
            float goofy = 1;
            foreach (Buff buff in buffs)
            {
                goofy *= buff.density;
            }
            base.current_density = base.base_density * goofy;
            this.SetBuffBitsFromBuffs(this.buffs);
            if (body != null)
            {
                // Category is chosen in priority order: banished or phased moves to Cat10, a
                // Player type to Cat2, anything else to the enemy Cat4; a
                // collision_category_override other than All beats them all.
                if (IsBanished() || IsPhased())
                {
                    body.CollisionCategories = Category.Cat10;
                }
                else if (updatable_type == UpdatableType.Player)
                {
                    body.CollisionCategories = Category.Cat2;
                }
                else
                {
                    body.CollisionCategories = Category.Cat4;
                }
                if (collision_category_override != Category.All)
                {
                    body.CollisionCategories = collision_category_override;
                }
                // Mass follows the density multiplier, so buffs that change density also change
                // how hard the enemy is to push.
                body.Mass = base_mass * GetCurrentDensityMultiplier();
            }
        }

        //Stat configuration
        public static float ApplyLifeScaling(float input)
        {
            // Adds 20% life per difficulty level above 1: 100 hp stays 100 at level 1, becomes 180
            // at level 5 and 280 at level 10.
            return input * (1f + ((Globals.difficulty_level - 1) * 0.2f)) * 1;
        }

        #region Misc Drawing
        public virtual void DrawHealthbar()
        {
            // Bars show only for living, damaged enemies that still have a body, so enemies at
            // full health draw none.
            if (Globals.enable_enemy_healthbars && current_hp < max_hp && dead == false && hp_bar_enabled && body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend,
                SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null,
                Resolution.getTransformationMatrix(screen_source.Camera.View));

                Vector2 pos = MyPositionInPixels;
                // Shifts the bar 10 pixels left and 18 up from the center; the 26-pixel width is
                // filled in proportion to current_hp / max_hp.
                pos -= new Vector2(10, 14 + 4);

                Globals.DrawBar((int)pos.X, (int)pos.Y, 26, 1, current_hp / max_hp, 0, null, DataLoader.UI_white_pixel, Color.Lime,true, screen_source.ScreenManager.SpriteBatch);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
        #endregion
        /// <summary>
        /// Whether this enemy can be made a champion: a living normal enemy that is not one yet.
        /// </summary>
        public bool IsValidChampion()
        {
            return !is_boss && !is_champion && !dead;
        }

        /// <summary>
        /// Whether this enemy is idle: its current behavior can neither move nor shoot.
        /// </summary>
        public bool IsNotAttacking()
        {
            // An enemy with no behavior manager or an empty behavior list counts as idle.
            if (bm == null || bm.behaviors.Count == 0)
                return true;
            Behavior b = bm.GetCurrentBehavior();
            return !b.can_move && !b.can_shoot;
        }

        //Apply champion stats
        public void ApplyChampionStats()
        {
            // Called from FinalizeSetup before life scaling, so the hp doubling is multiplied by
            // difficulty too; the cooldowns are subtracted because lower cooldowns favor the
            // enemy.
            this.base_bullet_duration += .3f;
            this.base_bullet_size += .3f;
            this.base_bullet_speed += .3f;
            this.base_cooldown -= .2f;
            this.base_damage_output += .3f;
            this.base_global_cooldown -= .4f;
            this.base_hp *= 2f;
            this.base_move_speed_multiplier += .2f;
            this.base_density_multiplier += .4f;
            this.xp *= 1.5f;
        }
        #endregion


        #region Functions
        protected void OnHitTextureFunction1D()
        {
            // Single-direction enemies always play the down hurt animation.
            utm.InsertAnimation(texture_hurt_down);
        }
        protected void OnHitTextureFunction4D()
        {
            // Picks the hurt row matching whichever facing is playing, checking each direction's
            // hurt and walking textures; down is the fallback.
            if (utm.IsPlaying(texture_hurt_right, texture_right))
            {
                utm.InsertAnimation(texture_hurt_right);
            }
            else if (utm.IsPlaying(texture_hurt_left, texture_left))
            {
                utm.InsertAnimation(texture_hurt_left);
            }
            else if (utm.IsPlaying(texture_hurt_up, texture_up))
            {
                utm.InsertAnimation(texture_hurt_up);
            }
            else
            {
                utm.InsertAnimation(texture_hurt_down);
            }
        }

        /// <summary>
        /// Each numbered variant plays one of the first one, two or three hit sounds, scaled by
        /// damage; an unset id logs an error and plays nothing.
        /// </summary>
        protected void OnHitSoundFunction1(float damage_taken)
        {
            if (s_hit1 >= 0)
            {
                screen_source.PlayRandomSEMSoundEffect(BodyOrLastPosition, s_hit_volume * GetHitVolumeFromDamageTaken(damage_taken), 1, s_hit1);
            }
            else
            {
                Globals.ERROR("On Hit Sound 1: sound " + s_hit1 + " not defined for enemy " + name);
            }
        }
        protected void OnHitSoundFunction2(float damage_taken)
        {
            if (s_hit1 >= 0 && s_hit2 >= 0)
            {
                screen_source.PlayRandomSEMSoundEffect(BodyOrLastPosition, s_hit_volume * GetHitVolumeFromDamageTaken(damage_taken), 1, s_hit1, s_hit2);
            }
            else
            {
                Globals.ERROR("On Hit Sound 2: sound " + s_hit1 + " " + s_hit2 + " not defined for enemy " + name);
            }
        }
        protected void OnHitSoundFunction3(float damage_taken)
        {
            if (s_hit1 >= 0 && s_hit2 >= 0 && s_hit3 >= 0)
            {
                screen_source.PlayRandomSEMSoundEffect(BodyOrLastPosition, s_hit_volume * GetHitVolumeFromDamageTaken(damage_taken), 1, s_hit1, s_hit2, s_hit3);
            }
            else
            {
                Globals.ERROR("On Hit Sound 3: sound " + s_hit1 + " " + s_hit2 + " " + s_hit3 + " not defined for enemy " + name);
            }
        }

        /// <summary>
        /// Returns a volume factor that grows with damage as a share of max hp, reaching 1 at 20%:
        /// with 200 max hp a 20-damage hit gives 0.1 × 5 = 0.5, while a 50-damage hit, 25%, gives
        /// 1.
        /// </summary>
        protected float GetHitVolumeFromDamageTaken(float damage)
        {
            // An override of 0 would divide by zero below, so every hit plays at full volume
            // instead.
            if (override_on_hit_max_hp == 0)
                return 1;

            float max_hp_to_use = override_on_hit_max_hp == -1 ? max_hp : override_on_hit_max_hp;

            // Zero or negative damage also plays at full volume.
            if (damage <= 0 || damage / max_hp_to_use > 0.2f)
            {
                return 1;
            }
            return damage / max_hp_to_use * 5;

        }

        /// <summary>
        /// Handles one hit from a bullet, another enemy or a destructible and returns whether it
        /// counted. Each branch scales damage by GetCurrentDamageInput, flashes red, shows combat
        /// text, and then either kills the enemy and returns true at once, or plays the on-hit
        /// sound, texture and unique reactions.
        /// </summary>
        public override bool OnHit(Updatable obj)
        {
            // Inactive enemies and ones already queued for removal ignore every hit.
            if (active != ActiveState.Active || remove_me)
                return false;
            bool was_hit = false;
            //tracking damage/etc
            if (obj.updatable_type == UpdatableType.Bullet)
            {
                Bullet the_bullet = (Bullet)obj;
                // recently_hit_by stops one bullet from dealing damage on every step of a single
                // overlap; SeparationEvent removes the id when the bullet leaves.
                if (recently_hit_by.Exists(x => x == the_bullet.unique_instance_id))
                {
                    return false;
                }
                if (((Bullet)obj).bullet_data.can_hit_multiple_times == false)
                {
                    if (((Bullet)obj).hit_something)
                    {
                        return false;
                    }
                }
                // The id is recorded before damage, so even a bullet that deals nothing cannot hit
                // again until it separates.
                recently_hit_by.Add(the_bullet.unique_instance_id);

                //Apply on-hit Buffs
                OnHitBuffReaction(ref obj);

                //Bullet states
                BulletStateRetcode dontupdatedealtabove = ApplyBulletStates(this, ref obj);
                // ApplyBulletStates returns flags: DontHurtEnemy skips the damage block and
                // DontApplyBuffs skips the bullet's on-hit buffs, and both can be set at once.
                if ((dontupdatedealtabove & BulletStateRetcode.DontHurtEnemy) != BulletStateRetcode.DontHurtEnemy)
                {
                    if (the_bullet.damage > 0)
                    {

                        // A 20-damage bullet against a damage input of 0.9 removes 18 hp.
                        float damage_taken = the_bullet.damage * GetCurrentDamageInput();
                        RemoveHealth(damage_taken, RemoveHealthType.Bullet);
                        // Only spells with a player owner record hit and kill statistics.
                        if (the_bullet.spell_source.player_owner != null)
                        {
                            the_bullet.spell_source.player_owner.statistics.EnemyHit(unique_object_id, damage_taken, the_bullet.spell_source.unique_object_id, the_bullet.spell_cast_data.hit_something);
                        }
                        if (damage_taken > 0)
                        {
                            red_flash = generic_texture_fade_frames;
                        }
                        EmitCombatText(damage_taken, the_bullet);
                        // Marking both the bullet and its cast makes the single-hit check above
                        // refuse this bullet from now on.
                        the_bullet.hit_something = true;
                        the_bullet.spell_cast_data.hit_something = true;
                        // Death returns before the hit sound and animation play, leaving the death
                        // effects to Die.
                        if (current_hp <= 0)
                        {
                            if (the_bullet.spell_source.player_owner != null)
                            {
                                the_bullet.spell_source.player_owner.statistics.EnemyKill(unique_object_id);
                            }

                            PreDeath(obj);

                            this.Die();
                            return true;
                        }
                        if (on_hit_sound_function != null)
                        {
                            on_hit_sound_function.Invoke(damage_taken);
                        }
                        if (on_hit_texture_function != null)
                        {
                            on_hit_texture_function.Invoke();
                        }
                        if (on_hit_unique_function != null)
                        {
                            on_hit_unique_function.Invoke();
                        }
                    }
                    else
                    {
                        // Non-positive damage still goes to RemoveHealth, unscaled and without
                        // flash, text or reactions.
                        RemoveHealth(the_bullet.damage, Hittable.RemoveHealthType.Bullet);
                    }
                }
                if ((dontupdatedealtabove & 
                BulletStateRetcode.DontApplyBuffs
                ) !=
                BulletStateRetcode.DontApplyBuffs)
                {
                    uber_Misc.ApplyBuffs(this, the_bullet, BuffSourceList.AppliesOnHit);

                }
                was_hit = true;
            }
            else if (obj is Enemy)
            {
                Enemy the_enemy = (Enemy)obj;
                if (the_enemy.remove_me == false)
                {
                    //Apply on-hit Buffs
                    OnHitBuffReaction(ref obj);

                    if (the_enemy.damage > 0)
                    {
                        float damage_taken = the_enemy.damage * GetCurrentDamageInput();
                        RemoveHealth(damage_taken, Hittable.RemoveHealthType.Touch);
                        // Pushes this enemy away from the other one: the vector runs from the
                        // other body toward this body, scaled by this enemy's move speed.
                        Vector2 cone_info = uber_Misc.GetVectorToVector(the_enemy.body.Position, body.Position);
                        ApplyForce(cone_info, GetCurrentMoveSpeed());
                        if (damage_taken > 0)
                        {
                            red_flash = generic_texture_fade_frames;
                        }
                        EmitCombatText(damage_taken, the_enemy);
                        if (current_hp <= 0)
                        {
                            PreDeath(obj);
                            this.Die();
                            return true;
                        }
                        if (on_hit_sound_function != null)
                        {
                            on_hit_sound_function.Invoke(damage_taken);
                        }
                        if (on_hit_texture_function != null)
                        {
                            on_hit_texture_function.Invoke();
                        }
                        if (on_hit_unique_function != null)
                        {
                            on_hit_unique_function.Invoke();
                        }
                        // Touch hits count only with positive damage, unlike bullets, which count
                        // once they pass the checks even when their damage was blocked.
                        was_hit = true;
                    }
                    else
                    {
                        RemoveHealth(the_enemy.damage, Hittable.RemoveHealthType.Touch);
                    }
                    uber_Misc.ApplyBuffs(this, the_enemy, BuffSourceList.AppliesOnHit);
                }
            }

            else if (obj is Destructible)
            {
                Destructible destr = (Destructible)obj;
                if (destr.remove_me == false)
                {
                    //Apply on-hit Buffs
                    OnHitBuffReaction(ref obj);
                    if (destr.damage > 0)
                    {
                        float damage_taken = destr.damage * GetCurrentDamageInput();
                        RemoveHealth(damage_taken, Hittable.RemoveHealthType.Touch);
                        Vector2 cone_info = uber_Misc.GetVectorToVector(destr.body.Position, body.Position);
                        ApplyForce(cone_info, GetCurrentMoveSpeed());
                        if (damage_taken > 0)
                        {
                            red_flash = generic_texture_fade_frames;
                        }
                        EmitCombatText(damage_taken, destr);
                        if (current_hp <= 0)
                        {
                            PreDeath(obj);
                            this.Die();
                            return true;
                        }
                        if (on_hit_sound_function != null)
                        {
                            on_hit_sound_function.Invoke(damage_taken);
                        }
                        if (on_hit_texture_function != null)
                        {
                            on_hit_texture_function.Invoke();
                        }
                        if (on_hit_unique_function != null)
                        {
                            on_hit_unique_function.Invoke();
                        }
                        was_hit = true;
                    }
                    else
                    {
                        RemoveHealth(destr.damage, Hittable.RemoveHealthType.Touch);
                    }
                    uber_Misc.ApplyBuffs(this, destr, BuffSourceList.AppliesOnHit);
                }
            }
            // Any counted hit wakes the enemy by removing every Sleep buff; i-- keeps the index on
            // the entry that shifted into the removed slot.
            if (was_hit)
            {
                for (int i = 0; i < buffs.Count; i++)
                {
                    if ((buffs[i].status_effects & Buff.BuffStatus.Sleep) == Buff.BuffStatus.Sleep)
                    {
                        RemoveBuff(i);
                        i--;
                        continue;
                    }
                }
            }
            return was_hit;
        }
        public override void RemoveHealth(float amount, Hittable.RemoveHealthType type)
        {
            base.RemoveHealth(amount, type);
            // The behavior manager hears only positive amounts; zero or negative ones go to the
            // base method without reaching bm.
            if (amount > 0)
            {
                this.bm.HealthLostEvent(amount, type);

            }
        }
        /// <summary>
        /// Size of the ground shadow an enemy asks for, in pixels.
        /// </summary>
        public enum ShadowSize
        {
            s16,
            s24,
            s32,
            s48,
            s64,
        }
        public ShadowSize shadow_size = ShadowSize.s16;

        /// <summary>
        /// Rows of the usual four-direction sprite sheet.
        /// </summary>
        public enum AnimationDirections
        {
            Down,
            Left,
            Right,
            Up,
        }
        public bool frozen = false;
        public bool is_miniboss = false;
        public Vector2 shadow_offset_pixels = Vector2.Zero;

        /// <summary>
        /// The timed forms play the same cast animation; its frames set how long it lasts.
        /// </summary>
        protected void SpellCastTextureFunction1DTimed()
        {
            // The timed form forwards to the plain one, so both insert the same animation.
            SpellCastTextureFunction1D();
        }
        protected void SpellCastTextureFunction4DTimed()
        {
            SpellCastTextureFunction4D();
        }
        protected void SpellCastTextureFunction1D()
        {
            utm.InsertAnimation(texture_cast_down);
        }
        protected void SpellCastTextureFunction4D()
        {
            // Swaps the current walking row for its cast row; a standard animation that matches
            // none of the four walking rows inserts nothing.
            if (utm.standard_animation == texture_up)
            {
                utm.InsertAnimation(texture_cast_up);
            }
            if (utm.standard_animation == texture_right)
            {
                utm.InsertAnimation(texture_cast_right);
            }
            if (utm.standard_animation == texture_down)
            {
                utm.InsertAnimation(texture_cast_down);
            }
            if (utm.standard_animation == texture_left)
            {
                utm.InsertAnimation(texture_cast_left);
            }
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // last_position is refreshed every frame the body exists, before anything below can
            // dispose it.
            if (body != null)
            {
                last_position = body.Position;
            }
            //Updates bullet spells
            for (int i = 0; i < bm.spells.Count; i++)
            {
                // Spells update every frame, even while the enemy is stunned, asleep or inactive.
                bm.spells[i].spell.Update(time);
            }

            HandleStatusQueue(time);

            // Animation frames advance only when the active flags include UpdateTexture and the
            // enemy is neither stunned nor asleep, which freezes the sprite mid-pose.
            if (utm != null && (active & ActiveState.UpdateTexture) == ActiveState.UpdateTexture)
            {
                if (IsStunned() == false && IsSleeped() == false)
                {
                    utm.Update();
                }
            }
            if ((active & ActiveState.Update) == ActiveState.Update)
            {
                // Buffs tick even while stunned or asleep, so those effects can wear off.
                HandleBuffs(time);
                if (IsStunned() == false && IsSleeped() == false)
                {
                    if (dead == false)
                    {
                        // The cast animation plays only on frames where the behaviors report that
                        // a spell was shot.
                        if (bm.ApplyBehaviors(time) == BehaviorRetCode.ShootASpell)
                        {
                            if (spell_cast_texture_function != null)
                            {
                                spell_cast_texture_function.Invoke();
                            }
                        }
                        if (this.is_champion)
                        {
                            // Champions emit the screen's champion particle at their position on
                            // every active frame.
                            screen_source.TriggerPEMParticle(screen_source.champion_particle, this.MyPositionInPixels);
                        }
                        // Catches health that reached zero outside OnHit, such as from buffs
                        // ticking in HandleBuffs.
                        if (current_hp <= 0)
                        {
                            this.PreDeath(null);

                            this.Die();

                        }
                    }
                    // The light follows the enemy in pixel coordinates, and only on frames where
                    // it can act.
                    if (light != null)
                    {
                        light.X = MyPositionInPixels.X;
                        light.Y = MyPositionInPixels.Y;
                    }
                }
            }
        }
        protected void UpdateDirectionTextureFunction1D()
        {
            // Single-direction enemies always face down.
            utm.SetStandardAnimation(texture_down);
        }
        protected void UpdateDirectionTextureFunction4D()
        {
            if (bm.behaviors.Count > 0)
            {
                Vector2 dir = bm.GetCurrentBehavior().direction;

                // Normalizes the angle to 0–360 and mirrors it: a raw angle of 0 gives 360, which
                // is right, and a raw angle of 90 gives 270, which is down.
                float degrees_from_zero_to_view = 360f - ((uber_Misc.GetDegreesBetweenPoints(body.Position, body.Position + dir) + 360) % 360);
                // Four 90° sectors centered on 90 for up, 180 for left, 270 for down and 0/360 for
                // right; a boundary angle such as 135 belongs to the lower sector, here up.
                if (degrees_from_zero_to_view > 45f && degrees_from_zero_to_view <= (90 + 45))
                {
                    utm.SetStandardAnimation(texture_up);
                }
                else if (degrees_from_zero_to_view > (90 + 45) && degrees_from_zero_to_view <= 225)
                {
                    utm.SetStandardAnimation(texture_left);
                }
                else if (degrees_from_zero_to_view > 225 && degrees_from_zero_to_view <= (360 - 45))
                {
                    utm.SetStandardAnimation(texture_down);
                }
                else if (degrees_from_zero_to_view > (360 - 45) || degrees_from_zero_to_view <= 45)
                {
                    utm.SetStandardAnimation(texture_right);
                }
                else
                {
                    utm.SetStandardAnimation(texture_down);
                }
            }
            else
            {
                // Without behaviors there is no direction to read, so the enemy faces down.
                utm.SetStandardAnimation(texture_down);
            }
            // Animation speed follows body speed: below 0.25 the walk freezes, up to 30 it scales
            // linearly, so 15 gives 0.5, and from 30 upward it runs at full rate.
            if (body.LinearVelocity.Length() < .25f)
            {
                utm.movement_multiplier = 0;
            }
            else
            {
                if (body.LinearVelocity.Length() < 30)
                {
                    utm.movement_multiplier = MathHelper.Lerp(0, 1, body.LinearVelocity.Length() / 30f);
                }
                else
                {
                    utm.movement_multiplier = 1;
                }
            }
        }
        protected void UpdateDirectionTextureFunction8D()
        {
            if (bm.behaviors.Count > 0)
            {
                Vector2 dir = bm.GetCurrentBehavior().direction;

                float degrees_from_zero_to_view = 360f - ((uber_Misc.GetDegreesBetweenPoints(body.Position, body.Position + dir) + 360) % 360);
                // Eight 45° sectors centered on multiples of 45, starting with upright around 45;
                // an angle above 337.5 or at most 22.5 falls to the final right branch.
                if (degrees_from_zero_to_view > 22.5f && degrees_from_zero_to_view <= (67.5f))
                {
                    utm.SetStandardAnimation(texture_upright);
                }
                else if (degrees_from_zero_to_view > 67.5f && degrees_from_zero_to_view <= 112.5f)
                {
                    utm.SetStandardAnimation(texture_up);
                }
                else if (degrees_from_zero_to_view > 112.5f && degrees_from_zero_to_view <= 157.5f)
                {
                    utm.SetStandardAnimation(texture_upleft);
                }
                else if (degrees_from_zero_to_view > 157.5f && degrees_from_zero_to_view <= 202.5f)
                {
                    utm.SetStandardAnimation(texture_left);
                }
                else if (degrees_from_zero_to_view > 202.5f && degrees_from_zero_to_view <= 247.5f)
                {
                    utm.SetStandardAnimation(texture_downleft);
                }
                else if (degrees_from_zero_to_view > 247.5f && degrees_from_zero_to_view <= 292.5f)
                {
                    utm.SetStandardAnimation(texture_down);
                }
                else if (degrees_from_zero_to_view > 292.5f && degrees_from_zero_to_view <= 337.5f)
                {
                    utm.SetStandardAnimation(texture_downright);
                }
                else
                {
                    utm.SetStandardAnimation(texture_right);
                }
            }
            else
            {
                utm.SetStandardAnimation(texture_down);
            }
            // Same speed-to-animation mapping as the four-direction version.
            if (body.LinearVelocity.Length() < .25f)
            {
                utm.movement_multiplier = 0;
            }
            else
            {
                if (body.LinearVelocity.Length() < 30)
                {
                    utm.movement_multiplier = MathHelper.Lerp(0, 1, body.LinearVelocity.Length() / 30f);
                }
                else
                {
                    utm.movement_multiplier = 1;
                }
            }
        }

        protected void DieSoundFunction1()
        {
            // Death sounds play at the fixed die volume, picking among the first one, two or three
            // die ids.
            screen_source.PlayRandomSEMSoundEffect(BodyOrLastPosition, s_die_volume, 1, s_die1);
        }
        protected void DieSoundFunction2()
        {
            screen_source.PlayRandomSEMSoundEffect(BodyOrLastPosition, s_die_volume, 1, s_die1, s_die2);
        }
        protected void DieSoundFunction3()
        {
            screen_source.PlayRandomSEMSoundEffect(BodyOrLastPosition, s_die_volume, 1, s_die1, s_die2, s_die3);
        }

        public override void Die()
        {
            // Sends the parameterless override to the killer-aware Die with no killer.
            Die(null);
        }

        /// <summary>
        /// The permanent kill. Enemies whose Die only collapses them (skeletons) end here.
        /// </summary>
        public virtual void ForceDie(Hittable killer = null)
        {
            Die(killer);
        }

        /// <summary>
        /// Keeps the enemy inside its room; the room calls it. Enemies that need it override it.
        /// </summary>
        public virtual void HandleOutsideRoom(bool force_check)
        {
        }

        public virtual void Die(Hittable killer = null)
        {
            // remove_me is checked first and set last, so a second call returns at once and the
            // steps below run once per enemy. body must still exist when Die starts, since drops
            // are placed at body.Position.
            if (remove_me)
            {
                return;
            }
            this.PreDeath(killer);

            // The first kill of each enemy type marks its bestiary entry and saves the file right
            // away.
            if (Globals.beastiary_list[this.unique_object_id] == false)
            {
                Globals.beastiary_list[this.unique_object_id] = true;
                RunersFile.SaveFile();
                if (Globals.alert_on_beastiary_update)
                {
                    screen_source.SetGlobalStatusText("Beastiary Updated: " + name);
                }
            }
            DropTable.DropItem(screen_source, body.Position, drop_table);
            AwardXP();
            dead = true;

            screen_source.TriggerPEMParticle(this.particle_die, this.MyPositionInPixels);
            if (die_sound_function != null)
            {
                die_sound_function.Invoke();
            }
            // Removing buffs one at a time from the front lets each buff's removal effects run
            // while the enemy still has its body.
            while (buffs.Count > 0)//For buffs like "explode on death"
            {
                this.RemoveBuff(0);
            }
            // Spells are handed to the screen before teardown, so bullets already fired outlive
            // the enemy.
            DumpSpells();
            if (light != null)
            {
                ((FarseerPhysics.SamplesFramework.FarseerPhysicsGame)screen_source.ScreenManager.Game).krypton.Lights.Remove(light);
                light = null;
            }
            // The body is disposed only after drops and particles have read the enemy's position.
            if (body != null)
            {
                body.Dispose();
                body = null;
            }
            remove_me = true;

        }
        #endregion

        #region Collision Methods
        //CollisionEvents define how the object collides with other objects
        public virtual bool CollisionEventWallsOnly(Fixture a, Fixture b, Contact c)
        {
            // Makes the body solid only against walls (Cat1) or bodies in every category;
            // everything else passes through.
            if (b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Farseer's contact callback: true makes the contact solid, false lets the bodies pass.
        /// Walls, friendlies, enemies and categories 9, 10 and 13 are solid and also reach the
        /// behavior manager; enemy-fired bullets pass through, and so do all bullets while the
        /// enemy is banished.
        /// </summary>
        public virtual bool CollisionEvent(Fixture a, Fixture b, Contact c)//This is the main one...
        {
            if (b.Body.CollisionCategories == Category.All
                || b.Body.CollisionCategories == Category.Cat1//walls
                || b.Body.CollisionCategories == Category.Cat2//friendlies
                || b.Body.CollisionCategories == Category.Cat4//enemies
                ||b.Body.CollisionCategories==Category.Cat9
                ||b.Body.CollisionCategories == Category.Cat10
                ||b.Body.CollisionCategories==Category.Cat13
                )
            {
                // An enemy flagged destructible_eating destroys a destructible on contact and
                // passes straight through it.
                if (destructible_eating && b.Body.CollisionCategories == Category.Cat9)
                {
                    Destructible the_destr = ((Destructible)(b.Body.UserData));
                    the_destr.Die();
                    return false;//don't apply... we ate IT . 
                }
                // OnCollision buffs react only to friendly bodies; a reaction flagged to expire
                // removes its buff, and i-- keeps the index in step.
                if (b.Body.CollisionCategories == Category.Cat2)
                {
                    for (int i = 0; i < buffs.Count; i++)
                    {
                        if (buffs[i].buff_data.reaction_type == Buff.BuffReactionType.OnCollision)
                        {
                            Updatable target2 = (Updatable)b.Body.UserData;
                            buffs[i].buff_data.reaction(buffs[i], this, ref target2);
                            if (buffs[i].buff_data.reaction_expires)
                            {
                                RemoveBuff(i); i--;
                            }
                        }
                    }
                }
                bm.CollisionEvent(b);
                return true;
            }
            if (b.Body.CollisionCategories == Category.Cat3)//bullet
            {
                Bullet bullet = ((Bullet)(b.Body.UserData));
                // Bullets from the enemy category never stop enemies, and a banished enemy lets
                // every bullet through.
                if (bullet.shooter_category == Category.Cat4 || IsBanished())
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// A contact handler that also delivers touch attacks. Walls, categories 10 and 13, and
        /// enemy against enemy are solid and notify bm; an enemy touching a friendly, a
        /// friendly-side enemy touching an enemy, or anything touching a destructible goes to the
        /// collision attack.
        /// </summary>
        public virtual bool CollisionEventMelee(Fixture a, Fixture b, Contact c)//Called when MY BODY enters a fixture
        {
            // Without a body there is no category to compare, so the contact is ignored.
            if (body == null)
            {
                return false;
            }

            if (b.Body.CollisionCategories == Category.All
                || b.Body.CollisionCategories == Category.Cat1//walls
                || (b.Body.CollisionCategories == Category.Cat4 && body.CollisionCategories == Category.Cat4)
                || b.Body.CollisionCategories== Category.Cat10
                ||b.Body.CollisionCategories== Category.Cat13
                )
            {
                bm.CollisionEvent(b);
                return true;
            }
            else if (body.CollisionCategories == Category.Cat4 && b.Body.CollisionCategories == Category.Cat2//friendlies
                || (body.CollisionCategories == Category.Cat2 && b.Body.CollisionCategories == Category.Cat4)//friendly enemies
                || b.Body.CollisionCategories == Category.Cat9)//destructible
            {//Collision attack...
                if (destructible_eating && b.Body.CollisionCategories == Category.Cat9)
                {
                    Destructible the_destr = ((Destructible)(b.Body.UserData));
                    the_destr.Die();
                    return false;//don't apply... we ate IT . 
                }
                // Banished, stunned or inactive enemies, and bite-proof targets, keep the contact
                // solid without attacking.
                if (IsBanished() || IsStunned() || ((Updatable)b.Body.UserData).IsBiteProof() || this.active != ActiveState.Active)
                {
                    return true;
                }
                for (int i = 0; i < buffs.Count; i++)
                {
                    if (buffs[i].buff_data.reaction_type == Buff.BuffReactionType.OnCollision)
                    {
                        Updatable target2 = (Updatable)b.Body.UserData;
                        buffs[i].buff_data.reaction(buffs[i], this, ref target2);
                        if (buffs[i].buff_data.reaction_expires)
                        {
                            RemoveBuff(i); i--;
                        }
                    }
                }
                if (dead == false)
                {
                    // The attack function's result becomes the contact result, so a missing attack
                    // function or a failed attack lets the bodies pass.
                    if (collision_attack_funtion != null && collision_attack_funtion.Invoke(b))
                {
                    return true;
                }
                    return false;
                }
            }
            else if (b.Body.CollisionCategories == Category.Cat2 && body.CollisionCategories == Category.Cat2)//friendly and self is friendly
            {
                // Two friendly-side bodies stay solid against each other without any attack.
                return true;
    }
            if (b.Body.CollisionCategories == Category.Cat3)//bullet
            {
                Bullet bullet = ((Bullet)(b.Body.UserData));
                if (bullet.shooter_category == Category.Cat4)
                {
                    return false;
                }
                return true;
            }
            return false;

        }

        public virtual void SeparationEvent(Fixture a, Fixture b)
        {
            // Bullet-category bodies, Cat3 and Cat11, free their id here so the same bullet can
            // hit again on a later overlap.
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }


        //Maybe premade  CollisionAttacks
        protected bool CollisionAttackFunctionStandard(Fixture b)
        {
            // A non-hittable target returns false and the contact is ignored; a hittable one has
            // this enemy passed to its OnHit, and the attacker stops dead after biting.
            Hittable to_attack = b.Body.UserData as Hittable;
            if (to_attack != null)
            {
                if (collision_attack_sound_function != null)
                {
                    collision_attack_sound_function.Invoke();
                }
                to_attack.OnHit(this);

                if (body != null)
                {
                    body.LinearVelocity = Vector2.Zero;
                }
                return true;
            }
            return false;
        }

        protected void CollisionAttackSoundFunction1()
        {
            // The attack sound variants mirror the hit ones, picking among one, two or three
            // attack ids at the fixed attack volume.
            screen_source.PlayRandomSEMSoundEffect(BodyOrLastPosition, s_attack_volume, 1, s_attack1);
        }
        protected void CollisionAttackSoundFunction2()
        {
            screen_source.PlayRandomSEMSoundEffect(BodyOrLastPosition, s_attack_volume, 1, s_attack1, s_attack2);
        }
        protected void CollisionAttackSoundFunction3()
        {
            screen_source.PlayRandomSEMSoundEffect(BodyOrLastPosition, s_attack_volume, 1, s_attack1, s_attack2, s_attack3);
        }
        #endregion

        public static bool IsImmovable(MasterEnemyList enemy)
        {
            // Only the ancient laboratory pillar counts as immovable; every other enemy type
            // returns false.
            switch (enemy)
            {
                case MasterEnemyList.AncientLaboratoryPillar:
                    return true;

                default:
                    return false;
            }
        }
        public static void RemoveImmovableEntities(ref List<Updatable> list)
        {
            // Reads each enemy's unique_object_id as its MasterEnemyList entry and drops immovable
            // enemies from the list in place.
            list.RemoveAll(u => u is Enemy && IsImmovable((MasterEnemyList)u.unique_object_id));
        }

        public Vector2 GetCurrentRoomCenter()
        {
            if (screen_source != null && screen_source.current_room != null)
            {
                return screen_source.current_room.RoomCenter;
            }
            // Without a screen or a current room the result is Vector2.One.
            return Vector2.One;
        }

        /// <summary>
        /// Gives the enemy's spells up and hands them to the screen, so bullets already in flight
        /// keep updating after the enemy is gone.
        /// </summary>
        protected void DumpSpells()
        {
            // Clearing owner detaches each spell before it joins screen_source.objects, which
            // keeps it updating; on_death_spells are handed over the same way.
            for (int i = 0; i < bm.spells.Count; i++)
            {
                if (bm.spells[i] != null)
                {
                    bm.spells[i].spell.owner = null;
                    screen_source.objects.Add(bm.spells[i].spell);
                }
            }
            for (int i = 0; i < on_death_spells.Count; i++)
            {
                if (on_death_spells[i] != null)
                {
                    on_death_spells[i].owner = null;
                    screen_source.objects.Add(on_death_spells[i]);
                }
            }
        }

        public void ReadyGo()
        {
            ReadyGo(Vector2.Zero);
        }
        public void ReadyGo(Vector2 postion)
        {
            // Order matters: the body must exist once LoadContent returns, since its position is
            // set next, and FinalizeSetup runs before the enemy joins the screen's objects and the
            // current room's enemy list.
            LoadContent();
            body.Position = postion;
            FinalizeSetup();

            screen_source.objects.Add(this);
            screen_source.current_room.enemies.Add(this);
        }
        public void AwardXP()
        {
            // XP is given only once per eligible enemy and only when positive; the floating text
            // turns 12.5 xp into "+12.5 xp" and fades out while rising 80 pixels over 60 frames.
            if (awarded_xp == false && xp > 0)
            {
                if (Globals.xp_floating_text)
                {
                    uber_String our_string = new uber_String("+" + xp.ToString("G29") + " xp");
                    our_string.add_scale(0.9f, 0.9f, 60f);
                    our_string.add_opacity(1, 0, 60f);
                    our_string.add_color(Color.Cyan, Color.Cyan, 60);
                    our_string.add_position(
                        MyPositionInPixels.X, MyPositionInPixels.Y, MyPositionInPixels.X, MyPositionInPixels.Y - 80, 60f);
                    our_string.add_font(screen_source.ScreenManager.Fonts.DetailsFont);
                    screen_source.sh.add(our_string);
                }
                RoomController.MyPlayer().AwardXP(xp);
            }
            // Soul Absorption counts only Enemy-typed updatables, only while a player exists and
            // only if the enemy still allows it.
            if (awarded_xp == false && soul_absorption_enabled && updatable_type == UpdatableType.Enemy && RoomController.MyPlayer() != null)
            {
                Trait_Soul_Absorption soul = RoomController.MyPlayer().FindTrait(MasterTraitList.SoulAbsorption) as Trait_Soul_Absorption;
                if (soul != null)
                    soul.IncrementEnemiesKilled();
            }
        }

        public void RemoveDrops()
        {
            // Setting awarded_xp makes a later AwardXP grant neither XP nor a Soul Absorption
            // count; the drop table is emptied as well.
            awarded_xp = true;

            ClearDropTable();
        }
    }
}
