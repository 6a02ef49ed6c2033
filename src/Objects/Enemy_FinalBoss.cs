/*
 * Defines the final boss enemy, whose whole attack set is rebuilt every time one of its rune
 * loaders runs. Each Load…Rune method calls DumpSpells, replaces bm with a fresh BehaviorManager,
 * and stores the new behavior and spell indices in this class's fields. The Fire, Dark, Shock and
 * Speed loaders add a Spell_Dummy whose callback starts a scripted combo. Each combo queues spell
 * shots through Script objects or Script.CallIn, and every queued step checks handler.current_rune
 * again before firing. The same rune value tints the sprite in Draw, and under Earth it makes
 * CollisionEvent reject Cat9 fixtures.
 */
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using ProjectMercury;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using Runers.Objects.Spells;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Common.Decomposition;
using UberLibrary;
using static UberLibrary.uber_Texture;
using static Runers.Utilities.Enums;
using Runers.Framework;

namespace Runers.Objects
{
    /// <summary>
    /// Boss enemy built on Enemy; it reads handler for the active rune and swaps its whole
    /// BehaviorManager per rune.
    /// </summary>
    class Enemy_FinalBoss : Enemy
    {
        /// <summary>
        /// Supplies current_rune to drawing, collisions and the combo scripts; CollisionEvent,
        /// Draw, ShootBeacons and ZorFan check it for null, but the Fire and Dark combo steps read
        /// it without a check.
        /// </summary>
        public Enemy_FinalBoss_Handler handler;

        /// <summary>
        /// Index of the charge animation registered in LoadContent; unlike the movement animations
        /// it uses a 28 by 48 cell with origin (14, 32).
        /// </summary>
        private int animation_charge;

        /// <summary>
        /// Index fields filled by the rune loaders. They hold values returned by bm.AddBehavior or
        /// bm.AddSpell, so each is only meaningful for the manager that issued it; the next loader
        /// replaces bm and reassigns its own group.
        /// </summary>
        private int behavior_Fire;
        private int behavior_FireCharge;
        private int spell_Fire_Dummy;
        private int spell_Fire_BlazingDash;
        private int spell_Fire_BurstDash;
        private int spell_Fire_Supernova;
        /// <summary>
        /// Registered with the Fire manager but not added to the Fire behavior's can_shoot_spells
        /// list in this class.
        /// </summary>
        public int spell_Fire_MagmaLazer;

        private int behavior_Water;
        private int spell_Water_CrystalSphere;
        private int spell_Water_AquaDevils;

        private int behavior_Air;
        /// <summary>
        /// Vacuum and NacreousClouds are registered by LoadAirRune but are not in the Air
        /// behavior's shoot list here.
        /// </summary>
        public int spell_Air_Vacuum;
        private int spell_Air_LivingAir;
        private int spell_Air_StarStream;
        public int spell_Air_NacreousClouds;

        private int behavior_Dark;
        private int behavior_DarkCharge;
        private int spell_Dark_Dummy;
        private int spell_Dark_Corruption;
        private int spell_Dark_ShadowGate;
        private int spell_Dark_DarkRift;
        private int spell_Dark_DarkScythe;

        private int behavior_Light;
        /// <summary>
        /// Registered by LoadLightRune but not in the Light behavior's shoot list here.
        /// </summary>
        public int spell_Light_LightSphere;
        private int spell_Light_LightsNova;
        private int spell_Light_DivineGuidance;

        private int behavior_Shock;
        private int behavior_ShockCharge;
        private int spell_Shock_Dummy;
        private int spell_Shock_ForkedLightning;
        private int spell_Shock_Beacon;

        private int behavior_Earth;
        private int spell_Earth_Stone;
        private int spell_Earth_Brimstone;
        private int spell_Earth_ThornBush;
        private int spell_Earth_AmethystGuardian;
        private int spell_Earth_Sandstorm;

        private int behavior_Entropy;
        private int spell_Entropy_EntropicTeleport;
        private int spell_Entropy_WispySplash;
        private int spell_Entropy_RealityShift;

        private int behavior_Speed;
        private int behavior_SpeedCharge;
        private int spell_Speed_Dummy;
        private int spell_Speed_PowerPack;
        private int spell_Speed_Zorphans;
        private int spell_Speed_NorlanorSurprise;

        private int behavior_Mind;
        private int spell_Mind_CardinalTransection;
        private int spell_Mind_Poltergeist;
        private int spell_Mind_Rebound;

        /// <summary>
        /// Particle handle used by EmitChargeParticle; it stays -1 until LoadContent registers it,
        /// so charge effects need LoadContent to have run first.
        /// </summary>
        private int particle_charge = -1;

        /// <summary>
        /// Sets the base stats only; animations, sounds, the body and the light come later in
        /// LoadContent.
        /// </summary>
        public Enemy_FinalBoss(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryFinalBossName;
            // Fixed object id for this enemy type, which replaces whatever the base constructor
            // assigned.
            unique_object_id = 194;
            base_move_speed = 20f;
            base_hp = 2000f;
            base_density = 1f;
            body_size = 1.2f;
            entity_type = EntityType.RunicMage;
            is_boss = true;
            // Marks this enemy as a boss that triggers the boss handler; both flags are read
            // outside this class.
            boss_handler_triggerer = true;

            // The shadow is drawn 25 pixels below the body position using the 48-pixel shadow
            // size.
            shadow_size = ShadowSize.s48;
            shadow_offset_pixels = new Vector2(0, 25f);
        }

        /// <summary>
        /// Loads assets and then builds the physics body and light; the animation indices and
        /// delegate hooks set here are what Draw and the base class use later.
        /// </summary>
        public override void LoadContent()
        {
            // Base content loads first so that the fields assigned below are not overwritten.
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // The charge handle points at the same particle file as particle_die;
            // EmitChargeParticle recolours its first emitter before each use.
            particle_charge = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit3");
            s_hit_volume = 0.8f;

            // Each walking direction takes three frames from one sheet row (column, row): down is
            // row 4, left row 5, right row 6 and up row 7. The remaining numeric arguments
            // describe the cell layout on the shared sheet.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0,
                128, 0, 5, 4, new Vector2(32, 80), new Point[] {
                    new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            // Walking animations play at 0.55 speed, ping-pong with Reverse looping, and scale
            // with movement through use_movement_multiplier.
            utm.SetSpeed(texture_left, .55f);
            utm.animations[texture_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0,
                128, 0, 5, 4, new Vector2(32, 80), new Point[] {
                    new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, .55f);
            utm.animations[texture_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0,
                128, 0, 5, 4, new Vector2(32, 80), new Point[] {
                    new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, .55f);
            utm.animations[texture_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0,
                128, 0, 5, 4, new Vector2(32, 80), new Point[] {
                    new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, .55f);
            utm.animations[texture_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // The four hurt poses are single frames from row 8: down at column 0, left 1, right 2
            // and up 3.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0,
                128, 0, 5, 4, new Vector2(32, 80), new Point[] {
                    new Point(1, 8) });
            // Each hurt frame gets a pause of 10, so the pose holds instead of cycling.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0,
                128, 0, 5, 4, new Vector2(32, 80), new Point[] {
                    new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0,
                128, 0, 5, 4, new Vector2(32, 80), new Point[] {
                    new Point(0, 8)});
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0,
                128, 0, 5, 4, new Vector2(32, 80), new Point[] {
                    new Point(2, 8)});
            utm.SetPause(texture_hurt_right, 10);

           // The charge animation uses four frames from row 0 with a smaller cell and origin than
           // the body animations.
           animation_charge = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 28, 0,
                48, 0, 5, 4, new Vector2(14, 32), new Point[] {
                    new Point(0, 0), new Point(1, 0), new Point(2,0), new Point(3,0)});

            // The down-facing walk is the default animation that the manager returns to.
            utm.SetStandardAnimation(texture_down);

            // These hooks select the shared base routines for three hit and die sounds and for
            // four-direction hit and facing textures; Draw calls update_direction_texture_function
            // every frame.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is created after the animations and before the light, since LoadLight is
            // given this object to attach to.
            CreateStandardBody();

            // Attaches a light-yellow light of radius 50; SetRange then lets it vary automatically
            // between 50 and 55.
            LoadLight(screen_source, screen_source.mLightTexture,
                50, Color.LightYellow, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);
            light.SetRange(50, 55, 1f, Krypton.Lights.LightAutomationMode.Automatic, false);
        }

        /// <summary>
        /// Rune-dependent collision filter placed in front of the base collision handling.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (handler != null)
            {
                // Only the Earth rune changes collision rules; when handler is null or another
                // rune is active, every contact goes straight to the base class.
                if (handler.current_rune == Runes.Earth)
                {
                    // While Earth is active, a contact with a Cat9 fixture returns false at once
                    // and skips the base handling entirely.
                    if (FixtureInCategories(b, FarseerPhysics.Dynamics.Category.Cat9))
                    {
                        return false;
                    }
                }
            }

            // Every other contact uses the base enemy result.
            return base.CollisionEvent(a, b, c);
        }

        /// <summary>
        /// Draws overlays, then active spells, then the boss sprite last so the sprite sits on top
        /// of its own spell visuals.
        /// </summary>
        public override void Draw(RunersTime time)
        {
            // Behavior-manager debug drawing is shown only while the global toggle is on.
            if (Globals.secret_behavior_toggle)
            {
                bm.DrawDebug();
            }

            // The name label is drawn in its own batch using the camera transform, so it is
            // positioned in world space.
            if (Globals.showEnemyNames && body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default,
                         RasterizerState.CullNone, null,Resolution.getTransformationMatrix(screen_source.Camera.View));

                // The label sits body_size simulation units (1.2) away from the body position
                // along y, and ConvertUnits turns that point into pixels.
                float body_height = 1f * body_size;
                uber_Misc.DrawTextFast(screen_source.ScreenManager.SpriteBatch,
                    screen_source.ScreenManager.Fonts.StringText, name,
                    FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(BodyOrLastPosition + new Vector2(0, body_height)), Enums.HAlign.Center, Color.White, 1f, true);

                screen_source.ScreenManager.SpriteBatch.End();
            }

            // Spells are drawn through the manager that is current right now, so after a rune
            // switch only the new manager's spells are drawn here.
            if (bm != null)
            {
                for (int e = 0; e < bm.spells.Count; e++)
                {
                    bm.spells[e].spell.Draw(time);
                }
            }

            // Nothing is drawn unless a standard or inserted animation exists, because a batch
            // with no animation would have nothing to show.
            if (utm != null)
            {
                // Begin receives the shared basic effect only when a technique name is set; with
                // an empty name it gets null and uses default sprite drawing.
                if (utm.standard_animation >= 0 || utm.inserted_animation >= 0)
                {
                    screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null,
                        null, draw_effect_technique == "" ? null : screen_source.ScreenManager._basicEffect, Resolution.getTransformationMatrix(screen_source.Camera.View));

                    // The tint starts as white and takes the rune colour when a rune is active;
                    // Runes.none keeps white.
                    Color c = Color.White;
                    if (handler != null)
                    {
                        if (handler.current_rune != Runes.none)
                        {
                            // The rune enum value is cast to an index into RUNE_COLORS, so the
                            // table needs one entry per value that can reach this line.
                            c = Constants.RUNE_COLORS[(int)handler.current_rune];
                        }
                    }

                    // Hit flash: red stays, while green and blue are scaled by 1 - red_flash/10.
                    // At red_flash 10 the factor is 0, so only the red channel of the tint shows.
                    // At 5, green and blue are halved, and at 0 the branch is skipped.
                    if (red_flash > 0)
                    {
                        // Because the flash scales the rune tint rather than white, a flash during
                        // a blue rune dims toward the tint's own red channel.
                        c = Color.FromNonPremultiplied((int)c.R, (int)MathHelper.Lerp(0, c.G, 1f - ((float)red_flash / 10f)), (int)MathHelper.Lerp(0, c.B, 1f - ((float)red_flash / 10f)), c.A);
                        // The counter drops by one per drawn frame, so a flash started at 10 fades
                        // over ten frames.
                        red_flash--;
                    }

                    // Direction and hurt textures are picked just before drawing so the frame
                    // matches the current facing.
                    if (update_direction_texture_function != null)
                    {
                        update_direction_texture_function();
                    }

                    // The technique is chosen after Begin because the effect was already passed
                    // in; with Deferred sorting it is only applied when End runs.
                    if (draw_effect_technique != "")
                    {
                        screen_source.ScreenManager._basicEffect.CurrentTechnique = screen_source.ScreenManager._basicEffect.Techniques[draw_effect_technique];
                    }

                    // Only animations flagged use_body_rotation spin with the physics body; all
                    // others are drawn upright at rotation 0.
                    if (utm.GetCurrentAnimation().use_body_rotation)
                    {
                        utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, c, body.Rotation, SpriteEffects.None,
                            0, 1f);
                    }
                    else
                    {
                        utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, c, 0,
                            SpriteEffects.None, 0, 1f);
                    }

                    screen_source.ScreenManager.SpriteBatch.End();
                }
            }
        }

        /// <summary>
        /// Finishes manager setup for the manager that is current at call time.
        /// </summary>
        public void SetupSpells()
        {
            // Since every rune loader replaces bm, a manager created after this call has not had
            // FinishInit applied here.
            bm.FinishInit(this);
        }

        /// <summary>
        /// Recolours the shared charge emitter and plays it on this boss.
        /// </summary>
        private void EmitChargeParticle(float duration, Runes rune)
        {
            ((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(particle_charge))[0].ReleaseColour.Value = Constants.RUNE_COLORS[(int)(rune)].ToVector3();
            // The emitter object is cast to a list and only its first emitter gets the rune
            // colour. The colour is set on the shared effect, so the most recent call decides the
            // colour of later emissions.
            TimedEmitter.Emit(screen_source, particle_charge, duration, this, 1f);
        }

        /// <summary>
        /// Installs an empty manager; the boss has no attacks until one of the Load…Rune methods
        /// fills a new one.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
        }

        /// <summary>
        /// Fire phase: a wandering behavior that only casts the combo dummy, plus a 2-second charge
        /// behavior the combo inserts.
        /// </summary>
        public void LoadFireRune()
        {
            // DumpSpells runs while bm still refers to the previous rune's manager, before that
            // manager is replaced on the next line.
            DumpSpells();

            // Each loader starts from a new manager, so spell and behavior indices restart from
            // that manager's numbering.
            bm = new BehaviorManager();

            // Wander and charge are added in this order; the fields keep whatever indices
            // AddBehavior returns.
            behavior_Fire = bm.AddBehavior();
            behavior_FireCharge = bm.AddBehavior();

            // The dummy carries FireComboStart as its callback. Because
            // spells_defined_per_behavior is set and the dummy is the only entry in the wander
            // list, the dashes and Supernova come only from the combo's override shots.
            spell_Fire_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0, -1, -1, 0, 1f, FireComboStart);
            spell_Fire_BlazingDash = bm.AddSpell(new Spell_BlazingDash(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            spell_Fire_BurstDash = bm.AddSpell(new Spell_BurstDash(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            spell_Fire_Supernova = bm.AddSpell(new Spell_Supernova(this,false,-1), 1f, 0, -1, -1, 0, 1f, null);
            spell_Fire_MagmaLazer = bm.AddSpell(new Spell_FinalBoss_MagmaLazer(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);

            // With per-behavior spell lists on, each behavior may cast only the indices added to
            // its can_shoot_spells.
            bm.spells_defined_per_behavior = true;
            bm.behaviors[behavior_Fire].title = "Fire Wander";
            bm.behaviors[behavior_Fire].can_shoot_spells.Add(spell_Fire_Dummy);
            bm.behaviors[behavior_Fire].look_at_target = true;
            bm.behaviors[behavior_Fire].new_target_closest_hostile = true;
            bm.behaviors[behavior_Fire].moves_regarding_target = true;
            // The boss keeps about 8 units from the closest hostile, strafing there and
            // zig-zagging 20 degrees while it moves.
            bm.behaviors[behavior_Fire].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Fire].preferred_distance = 8;
            bm.behaviors[behavior_Fire].zigs = true;
            bm.behaviors[behavior_Fire].zig_degrees = 20f;
            // Wander names itself as next behavior so it loops after any inserted behavior hands
            // control back.
            bm.behaviors[behavior_Fire].next_behavior = behavior_Fire;

            // The charge stands still and cannot shoot for 2 seconds, then returns to wander.
            bm.behaviors[behavior_FireCharge].title = "Fire Charge";
            bm.behaviors[behavior_FireCharge].can_move = false;
            bm.behaviors[behavior_FireCharge].can_shoot = false;
            bm.behaviors[behavior_FireCharge].ends_at_time = 2f;
            bm.behaviors[behavior_FireCharge].next_behavior = behavior_Fire;
           
            // Starts in wander; the charge is entered only through InsertBehavior in the combo.
            bm.SetBehavior(behavior_Fire);
           
            ((Spell_Dummy)bm.spells[spell_Fire_Dummy].spell).SetCooldown(9f);
            // A zero cooldown modifier on the combo spells, which the script fires once a second
            // and which Supernova also uses.
            bm.spells[spell_Fire_BlazingDash].spell.base_cooldown_modifier = 0f;
            bm.spells[spell_Fire_BurstDash].spell.base_cooldown_modifier = 0f;
            bm.spells[spell_Fire_Supernova].spell.base_cooldown_modifier = 0f;
            // Supernova deals twice its base damage here.
            bm.spells[spell_Fire_Supernova].spell.base_damage_modifier = 2f;
        }

        /// <summary>
        /// Scripted fire combo: dash pairs at 0, 1, 2 and 3 seconds, a charge starting at 3
        /// seconds, and Supernova at 5 seconds.
        /// </summary>
        private void FireComboStart()
        {
            // The Script runs on its own once it is added to screen_source.objects, so this method
            // returns right away.
            var seq = new Script();

            // Each step checks the rune again, so if the boss leaves Fire mid-combo the remaining
            // steps do nothing.
            seq.AddFunction((time, data) =>
            {
                if (handler.current_rune == Runes.Fire)
                {
                    bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Fire_BlazingDash);
                    bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Fire_BurstDash);
                }
            }, 0f);

            seq.AddFunction((time, data) =>
            {
                if (handler.current_rune == Runes.Fire)
                {
                    bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Fire_BlazingDash);
                    bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Fire_BurstDash);
                }
            }, 1f);

            seq.AddFunction((time, data) =>
            {
                if (handler.current_rune == Runes.Fire)
                {
                    bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Fire_BlazingDash);
                    bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Fire_BurstDash);
                }
            }, 2f);

            seq.AddFunction((time, data) =>
            {
                if (handler.current_rune == Runes.Fire)
                {
                    bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Fire_BlazingDash);
                    bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Fire_BurstDash);
                }
            }, 3f);

            // Shares the 3-second mark with the last dash pair and is added after it. The inserted
            // charge lasts 2 seconds, covering 3 to 5 seconds.
            seq.AddFunction((time, data) =>
            {
                if (handler.current_rune == Runes.Fire)
                {
                    bm.InsertBehavior(behavior_FireCharge);
                    // The particle duration matches the 2-second charge.
                    EmitChargeParticle(2f, Runes.Fire);
                }
            }, 3f);

            // Supernova fires at 5 seconds, which is 3 + 2, the moment the charge behavior is due
            // to end.
            seq.AddFunction((time, data) =>
            {
                if (handler.current_rune == Runes.Fire)
                {
                    bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Fire_Supernova);
                }
            }, 5f);

            // Adding the script to the screen's object list is what lets the timed steps run.
            screen_source.objects.Add(seq);
        }

        /// <summary>
        /// Water phase: a single wander behavior kept about 10 units from the target, which can
        /// cast both water spells.
        /// </summary>
        public void LoadWaterRune()
        {
            DumpSpells();

            bm = new BehaviorManager();
            // No charge behavior and no dummy here, so water has no scripted combo.
            behavior_Water = bm.AddBehavior();

            spell_Water_CrystalSphere = bm.AddSpell(new Spell_FinalBoss_Crystal_Sphere(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            spell_Water_AquaDevils = bm.AddSpell(new Spell_FinalBoss_AquaDevils(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);

            bm.spells_defined_per_behavior = true;
            bm.behaviors[behavior_Water].title = "Water Wander";
            // Both spells are allowed, and the manager chooses between them.
            bm.behaviors[behavior_Water].can_shoot_spells.Add(spell_Water_CrystalSphere);
            bm.behaviors[behavior_Water].can_shoot_spells.Add(spell_Water_AquaDevils);
            bm.behaviors[behavior_Water].look_at_target = true;
            bm.behaviors[behavior_Water].new_target_closest_hostile = true;
            bm.behaviors[behavior_Water].moves_regarding_target = true;
            bm.behaviors[behavior_Water].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Water].preferred_distance = 10;
            bm.behaviors[behavior_Water].zigs = true;
            bm.behaviors[behavior_Water].zig_degrees = 20f;

            bm.SetBehavior(behavior_Water);
        }

        /// <summary>
        /// Air phase: a single wander behavior with faster LivingAir and StarStream.
        /// </summary>
        public void LoadAirRune()
        {
            DumpSpells();

            bm = new BehaviorManager();

            behavior_Air = bm.AddBehavior();

            // Only LivingAir and StarStream go into the wander list; the other two air spells are
            // registered with the manager without it.
            spell_Air_LivingAir = bm.AddSpell(new Spell_LivingAir(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            spell_Air_StarStream = bm.AddSpell(new Spell_Starstream(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            // Registered with the manager but not added to the wander list in this class.
            spell_Air_Vacuum = bm.AddSpell(new Spell_FinalBoss_Vacuum(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, null);
            spell_Air_NacreousClouds = bm.AddSpell(new Spell_NacreoussClouds(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);

            bm.spells_defined_per_behavior = true;
            bm.behaviors[behavior_Air].title = "Air Wander";
            bm.behaviors[behavior_Air].can_shoot_spells.Add(spell_Air_LivingAir);
            bm.behaviors[behavior_Air].can_shoot_spells.Add(spell_Air_StarStream);
            bm.behaviors[behavior_Air].look_at_target = true;
            bm.behaviors[behavior_Air].new_target_closest_hostile = true;
            bm.behaviors[behavior_Air].moves_regarding_target = true;
            bm.behaviors[behavior_Air].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Air].preferred_distance = 10;
            bm.behaviors[behavior_Air].zigs = true;
            bm.behaviors[behavior_Air].zig_degrees = 20f;

            bm.SetBehavior(behavior_Air);
            // A cooldown modifier of 0.5 is applied to both allowed air spells, and LivingAir's
            // bullets move at 1.45 times speed.
            bm.spells[spell_Air_LivingAir].spell.base_cooldown_modifier = .5f;
            bm.spells[spell_Air_LivingAir].spell.bullet_speed = 1.45f;
            bm.spells[spell_Air_StarStream].spell.base_cooldown_modifier = .5f;
        }

        /// <summary>
        /// Dark phase: wander casts Corruption, ShadowGate, DarkRift and the combo dummy, and a
        /// 2-second charge precedes the scythe spree.
        /// </summary>
        public void LoadDarkRune()
        {
            DumpSpells();

            bm = new BehaviorManager();

            behavior_Dark = bm.AddBehavior();
            behavior_DarkCharge = bm.AddBehavior();

            // Corruption gets 5 as its first numeric argument, where most spells here get 1.
            spell_Dark_Corruption = bm.AddSpell(new Spell_Corruption(this, false, -1), 5, 0, -1, -1, 0, 1f, null);
            // With this flag set, the manager's cooldown for Corruption is taken from the spell's
            // own cooldown.
            bm.spells[spell_Dark_Corruption].bm_cooldown_is_spells_cooldown = true;
            // DarkScythe is not in the wander list; it is cast only by ScytheSpree's override
            // shots.
            spell_Dark_DarkScythe = bm.AddSpell(new Spell_FinalBoss_DarkScythe(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            // The dummy triggers ScytheSpree, and its 4-second cooldown below paces the sprees.
            spell_Dark_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0, -1, -1, 0, 1f, ScytheSpree);
            // ShadowGate gets 5 and 0.4 as its first two numeric arguments.
            spell_Dark_ShadowGate = bm.AddSpell(new Spell_ShadowGate(this, false, -1), 5, .4f, -1, -1, 0, 1f, null);
            spell_Dark_DarkRift = bm.AddSpell(new Spell_Dark_Rift(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);

            bm.spells_defined_per_behavior = true;
            bm.behaviors[behavior_Dark].title = "Dark Wander";
            bm.behaviors[behavior_Dark].can_shoot_spells.Add(spell_Dark_Corruption);
            bm.behaviors[behavior_Dark].can_shoot_spells.Add(spell_Dark_ShadowGate);
            bm.behaviors[behavior_Dark].can_shoot_spells.Add(spell_Dark_DarkRift);
            bm.behaviors[behavior_Dark].can_shoot_spells.Add(spell_Dark_Dummy);
            bm.behaviors[behavior_Dark].look_at_target = true;
            bm.behaviors[behavior_Dark].new_target_closest_hostile = true;
            bm.behaviors[behavior_Dark].moves_regarding_target = true;
            bm.behaviors[behavior_Dark].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Dark].preferred_distance = 8;
            bm.behaviors[behavior_Dark].zigs = true;
            bm.behaviors[behavior_Dark].zig_degrees = 20f;
            // Wander loops to itself after an inserted charge ends.
            bm.behaviors[behavior_Dark].next_behavior = behavior_Dark;

            bm.behaviors[behavior_DarkCharge].title = "Dark Charge";
            bm.behaviors[behavior_DarkCharge].can_move = false;
            bm.behaviors[behavior_DarkCharge].can_shoot = false;
            // look_speed 0 during the charge; wander leaves look_speed at the manager's default.
            bm.behaviors[behavior_DarkCharge].look_speed = 0;
            // The charge lasts 2 seconds, long enough to cover the spree that starts 1 second in.
            bm.behaviors[behavior_DarkCharge].ends_at_time = 2f;
            bm.behaviors[behavior_DarkCharge].next_behavior = behavior_Dark;

            bm.SetBehavior(behavior_Fire);
           
            ((Spell_Dummy)bm.spells[spell_Dark_Dummy].spell).SetCooldown(4f);
            // Each Corruption lasts 5 seconds.
            bm.spells[spell_Dark_Corruption].spell.duration = 5f;
        }

        /// <summary>
        /// Dark combo: a 2-second charge, then twenty scythes spread over the second that follows
        /// the first.
        /// </summary>
        private void ScytheSpree()
        {
            // The charge and its 1-second particle start immediately, before the scripts are
            // built.
            bm.InsertBehavior(behavior_DarkCharge);
            EmitChargeParticle(1f, Runes.Dark);

            // The outer script waits 1 second and then builds the inner volley script, checking
            // the rune when it fires.
            Script seq = new Script();

            // If the rune has changed by the 1-second mark, no volley script is created.
            seq.AddFunction((time, data) =>
            {
                if (handler.current_rune == Runes.Dark)
                {
                    Script a = new Script();
                    // Step i fires at i/20 seconds into the inner script: i = 0 at 0 s, i = 10 at
                    // 0.5 s, i = 19 at 0.95 s. That gives twenty shots about 0.05 s apart, from 1
                    // s to 1.95 s after the spree starts, inside the 2-second charge.
                    for (int i = 0; i < 20; i++)
                    {
                        // Each shot checks the rune again, so switching away partway through cuts
                        // the volley short.
                        a.AddFunction((rt, d) =>
                        {
                            if (handler.current_rune == Runes.Dark)
                            {
                                bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Dark_DarkScythe);
                            }
                        }, i / 20f);
                    }

                    // The inner script must be added to the screen's objects list to run, just
                    // like the outer one.
                    screen_source.objects.Add(a);
                }
            }, 1f);

            screen_source.objects.Add(seq);
        }

        /// <summary>
        /// Light phase: wander casts DivineGuidance and LightsNova, with LightSphere registered but
        /// left out of the wander list.
        /// </summary>
        public void LoadLightRune()
        {
            DumpSpells();

            bm = new BehaviorManager();

            behavior_Light = bm.AddBehavior();
            // DivineGuidance has slower bullets (0.6) and twice the cooldown modifier, which are
            // set after SetBehavior.
            spell_Light_DivineGuidance = bm.AddSpell(new Spell_DivineGuidance(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            spell_Light_LightsNova = bm.AddSpell(new Spell_FinalBoss_Lights_Nova(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            // LightSphere is not in the wander list here.
            spell_Light_LightSphere = bm.AddSpell(new Spell_FinalBoss_LightSphere(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);

            bm.spells_defined_per_behavior = true;
            bm.behaviors[behavior_Light].title = "Light Wander";
            bm.behaviors[behavior_Light].can_shoot_spells.Add(spell_Light_DivineGuidance);
            bm.behaviors[behavior_Light].can_shoot_spells.Add(spell_Light_LightsNova);
            bm.behaviors[behavior_Light].look_at_target = true;
            bm.behaviors[behavior_Light].new_target_closest_hostile = true;
            bm.behaviors[behavior_Light].moves_regarding_target = true;
            bm.behaviors[behavior_Light].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Light].preferred_distance = 10;
            bm.behaviors[behavior_Light].zigs = true;
            bm.behaviors[behavior_Light].zig_degrees = 20f;

            bm.SetBehavior(behavior_Light);
            bm.spells[spell_Light_DivineGuidance].spell.bullet_speed = .6f;
            bm.spells[spell_Light_DivineGuidance].spell.base_cooldown_modifier = 2f;
            // Sets LightSphere's duration to 1,000,000,000 seconds, and its bullets move at 0.8
            // speed.
            bm.spells[spell_Light_LightSphere].spell.duration = 1000000000f;
            bm.spells[spell_Light_LightSphere].spell.bullet_speed = .8f;
        }

        /// <summary>
        /// Shock phase: wander casts ForkedLightning and the dummy that starts MassBeacon, with a
        /// 3-second charge for the beacon burst.
        /// </summary>
        public void LoadShockRune()
        {
            DumpSpells();

            bm = new BehaviorManager();
            behavior_Shock = bm.AddBehavior();
            behavior_ShockCharge = bm.AddBehavior();
            // The dummy's callback is MassBeacon, and its cooldown is set to 7 seconds at the end
            // of this method.
            spell_Shock_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0, -1, -1, 0, 1f, MassBeacon);
            // ForkedLightning gets 6 as its first numeric argument, and the flag below makes the
            // manager use the spell's own cooldown.
            spell_Shock_ForkedLightning = bm.AddSpell(new Spell_FinalBoss_ForkedLightning(this, false, -1), 6f, 0, -1, -1, 0, 1f, null);
            spell_Shock_Beacon = bm.AddSpell(new Spell_FinalBoss_Beacon(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, null);
            // The manager's cooldown for ForkedLightning follows the spell's own cooldown.
            bm.spells[spell_Shock_ForkedLightning].bm_cooldown_is_spells_cooldown = true;

            bm.spells_defined_per_behavior = true;
            bm.behaviors[behavior_Shock].title = "Shock Wander";
            bm.behaviors[behavior_Shock].can_shoot_spells.Add(spell_Shock_Dummy);
            bm.behaviors[behavior_Shock].can_shoot_spells.Add(spell_Shock_ForkedLightning);
            bm.behaviors[behavior_Shock].look_at_target = true;
            bm.behaviors[behavior_Shock].new_target_closest_hostile = true;
            bm.behaviors[behavior_Shock].moves_regarding_target = true;
            bm.behaviors[behavior_Shock].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Shock].preferred_distance = 8;
            bm.behaviors[behavior_Shock].zigs = true;
            bm.behaviors[behavior_Shock].zig_degrees = 20f;
            bm.behaviors[behavior_Shock].next_behavior = behavior_Shock;

            bm.behaviors[behavior_ShockCharge].title = "Shock Charge";
            bm.behaviors[behavior_ShockCharge].can_move = false;
            bm.behaviors[behavior_ShockCharge].can_shoot = false;
            bm.behaviors[behavior_ShockCharge].look_speed = 0;
            // The 3-second charge matches the 3-second particle in MassBeacon, and the beacons
            // fire halfway through it.
            bm.behaviors[behavior_ShockCharge].ends_at_time = 3f;
            bm.behaviors[behavior_ShockCharge].next_behavior = behavior_Shock;

            bm.SetBehavior(behavior_Fire);

            ((Spell_Dummy)bm.spells[spell_Shock_Dummy].spell).SetCooldown(7f);
        }

        /// <summary>
        /// Starts the shock charge and schedules the beacon burst 1.5 seconds later.
        /// </summary>
        private void MassBeacon()
        {
            // The charge is inserted before the particle starts; both last 3 seconds.
            bm.InsertBehavior(behavior_ShockCharge);
            EmitChargeParticle(3f, Runes.Shock);
            // Script.CallIn runs ShootBeacons once after 1.5 seconds.
            Script.CallIn(screen_source, 1.5f, ShootBeacons);
        }

        /// <summary>
        /// Fires up to twenty beacon override shots in a single call, all in the same update.
        /// </summary>
        private void ShootBeacons(RunersTime time, object data)
        {
            // The null and rune checks run on every pass, so a handler that is missing or no
            // longer on Shock yields no beacons.
            for (int i = 0; i < 20; i++)
            {
                if (handler != null)
                {
                    if (handler.current_rune == Runes.Shock)
                    {
                        bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Shock_Beacon);
                    }
                }
            }
        }

        /// <summary>
        /// Earth phase: a single wander behavior that can cast all five earth spells. The Cat9
        /// collision rule in CollisionEvent also applies while Earth is the current rune.
        /// </summary>
        public void LoadEarthRune()
        {
            DumpSpells();

            bm = new BehaviorManager();

            behavior_Earth = bm.AddBehavior();

            spell_Earth_Sandstorm = bm.AddSpell(new Spell_Sandstorm(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            // Brimstone, Stone, ThornBush and AmethystGuardian pass 8 as the sixth argument, where
            // Sandstorm passes 0.
            spell_Earth_Brimstone = bm.AddSpell(new Spell_Brimstone(this, false, -1), 1f, 0, -1, -1, 8f, 1f, null);
            spell_Earth_Stone = bm.AddSpell(new Spell_Stone(this, false, -1), 1f, 0, -1, -1, 8, 1f, null);
            spell_Earth_ThornBush = bm.AddSpell(new Spell_ThornBush(this,false,-1), 1f, 0, -1, -1, 8, 1f, null);
            spell_Earth_AmethystGuardian = bm.AddSpell(new Spell_FinalBoss_AmethystGuardian(this, false, -1), 1f, 0, -1, -1, 8, 1f, null);

            bm.spells_defined_per_behavior = true;
            bm.behaviors[behavior_Earth].title = "Earth Wander";
            bm.behaviors[behavior_Earth].can_shoot_spells.Add(spell_Earth_Sandstorm);
            bm.behaviors[behavior_Earth].can_shoot_spells.Add(spell_Earth_Brimstone);
            bm.behaviors[behavior_Earth].can_shoot_spells.Add(spell_Earth_Stone);
            bm.behaviors[behavior_Earth].can_shoot_spells.Add(spell_Earth_ThornBush);
            bm.behaviors[behavior_Earth].can_shoot_spells.Add(spell_Earth_AmethystGuardian);
            bm.behaviors[behavior_Earth].look_at_target = true;
            bm.behaviors[behavior_Earth].new_target_closest_hostile = true;
            bm.behaviors[behavior_Earth].moves_regarding_target = true;
            bm.behaviors[behavior_Earth].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Earth].preferred_distance = 10;
            bm.behaviors[behavior_Earth].zigs = true;
            bm.behaviors[behavior_Earth].zig_degrees = 20f;

            // Earth has no charge behavior or combo dummy.
            bm.SetBehavior(behavior_Earth);
        }
        
        /// <summary>
        /// Entropy phase: a single wander behavior with three entropy spells, each added with 0.5
        /// as its second argument.
        /// </summary>
        public void LoadEntropyRune()
        {
            DumpSpells();

            bm = new BehaviorManager();

            behavior_Entropy = bm.AddBehavior();

            // EntropicTeleport and RealityShift get larger cooldown modifiers (2 and 2.8) once the
            // behavior is set.
            spell_Entropy_EntropicTeleport = bm.AddSpell(new Spell_EntropicTeleport(this, false, -1), 1f, .5f, -1, -1, 0, 1f, null);
            spell_Entropy_RealityShift = bm.AddSpell(new Spell_Reality_Shift(this, false, -1), 1f, .5f, -1, -1, 0, 1f, null);
            spell_Entropy_WispySplash = bm.AddSpell(new Spell_FinalBoss_WispySplash(this,false,-1), 1f, 0.5f, -1f, -1f, 0f, 1f, null);

            bm.spells_defined_per_behavior = true;
            bm.behaviors[behavior_Entropy].title = "Entropy Wander";
            bm.behaviors[behavior_Entropy].can_shoot_spells.Add(spell_Entropy_EntropicTeleport);
            bm.behaviors[behavior_Entropy].can_shoot_spells.Add(spell_Entropy_RealityShift);
            bm.behaviors[behavior_Entropy].can_shoot_spells.Add(spell_Entropy_WispySplash);
            bm.behaviors[behavior_Entropy].look_at_target = true;
            bm.behaviors[behavior_Entropy].new_target_closest_hostile = true;
            bm.behaviors[behavior_Entropy].moves_regarding_target = true;
            bm.behaviors[behavior_Entropy].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Entropy].preferred_distance = 10;
            bm.behaviors[behavior_Entropy].zigs = true;
            bm.behaviors[behavior_Entropy].zig_degrees = 20f;

            bm.SetBehavior(behavior_Entropy);
            // Cooldown modifiers of 2 for EntropicTeleport and 2.8 for RealityShift.
            bm.spells[spell_Entropy_EntropicTeleport].spell.base_cooldown_modifier = 2f;
            bm.spells[spell_Entropy_RealityShift].spell.base_cooldown_modifier = 2.8f;
        }

        /// <summary>
        /// Mind phase: a single wander behavior casting three mind spells, built in the same form
        /// as the entropy loader.
        /// </summary>
        public void LoadMindRune()
        {
            DumpSpells();

            bm = new BehaviorManager();

            behavior_Mind = bm.AddBehavior();
            spell_Mind_CardinalTransection = bm.AddSpell(new Spell_CardinalTransection(this, false, -1), 1f, .5f, -1, -1, 0, 1f, null);
            spell_Mind_Poltergeist = bm.AddSpell(new Spell_Poltergeist(this, false, -1), 1f, .5f, -1, -1, 0, 1f, null);
            spell_Mind_Rebound = bm.AddSpell(new Spell_Rebound(this,false,-1), 1f, 0.5f, -1f, -1f, 0f, 1f, null);

            bm.spells_defined_per_behavior = true;
            bm.behaviors[behavior_Mind].title = "Entropy Wander";
            bm.behaviors[behavior_Mind].can_shoot_spells.Add(spell_Mind_CardinalTransection);
            bm.behaviors[behavior_Mind].can_shoot_spells.Add(spell_Mind_Poltergeist);
            bm.behaviors[behavior_Mind].can_shoot_spells.Add(spell_Mind_Rebound);
            bm.behaviors[behavior_Mind].look_at_target = true;
            bm.behaviors[behavior_Mind].new_target_closest_hostile = true;
            bm.behaviors[behavior_Mind].moves_regarding_target = true;
            bm.behaviors[behavior_Mind].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Mind].preferred_distance = 10;
            bm.behaviors[behavior_Mind].zigs = true;
            bm.behaviors[behavior_Mind].zig_degrees = 20f;

            bm.SetBehavior(behavior_Mind);
            // CardinalTransection bullets move at 0.7 speed.
            bm.spells[spell_Mind_CardinalTransection].spell.bullet_speed = .7f;
        }

        /// <summary>
        /// Speed phase: the boss closes to distance 0, turns quickly, and uses a dummy whose
        /// callback starts ZorFan.
        /// </summary>
        public void LoadSpeedRune()
        {
            DumpSpells();

            bm = new BehaviorManager();

            behavior_Speed = bm.AddBehavior();
            behavior_SpeedCharge = bm.AddBehavior();

            // The dummy's callback is ZorFan, and its cooldown is set to 7 seconds below. Zorphans
            // is not in the wander list and is cast only from ZorFan.
            spell_Speed_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0, -1, -1, 0, 1f, ZorFan);
            spell_Speed_NorlanorSurprise = bm.AddSpell(new Spell_NorlanorSurprise(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            spell_Speed_PowerPack = bm.AddSpell(new Spell_PowerPack(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            spell_Speed_Zorphans = bm.AddSpell(new Spell_FinalBoss_Zorphans_Grasp(this, false, -1), 1f, 0, -1, -1, 0, 1f, null);
            

            bm.spells_defined_per_behavior = true;
            bm.behaviors[behavior_Speed].title = "Speed Wander";
            bm.behaviors[behavior_Speed].can_shoot_spells.Add(spell_Speed_PowerPack);
            bm.behaviors[behavior_Speed].can_shoot_spells.Add(spell_Speed_NorlanorSurprise);
            bm.behaviors[behavior_Speed].can_shoot_spells.Add(spell_Speed_Dummy);
            bm.behaviors[behavior_Speed].look_at_target = true;
            bm.behaviors[behavior_Speed].new_target_closest_hostile = true;
            bm.behaviors[behavior_Speed].moves_regarding_target = true;
            bm.behaviors[behavior_Speed].strafe_if_in_preffered_distance = true;
            // With preferred distance 0 the boss keeps moving in on its target instead of holding
            // range.
            bm.behaviors[behavior_Speed].preferred_distance = 0;
            bm.behaviors[behavior_Speed].zigs = true;
            // look_speed 6 lets it track the target while it closes in; the charge sets look_speed
            // to 0 instead.
            bm.behaviors[behavior_Speed].look_speed = 6;
            bm.behaviors[behavior_Speed].zig_degrees = 20f;
            bm.behaviors[behavior_Speed].next_behavior = behavior_Speed;

            bm.behaviors[behavior_SpeedCharge].title = "Speed Charge";
            bm.behaviors[behavior_SpeedCharge].can_move = false;
            bm.behaviors[behavior_SpeedCharge].can_shoot = false;
            bm.behaviors[behavior_SpeedCharge].look_speed = 0;
            // The charge lasts 1.5 seconds, which covers the shot scheduled 1.25 seconds into
            // ZorFan.
            bm.behaviors[behavior_SpeedCharge].ends_at_time = 1.5f;
            bm.behaviors[behavior_SpeedCharge].next_behavior = behavior_Speed;

            bm.SetBehavior(behavior_Fire);

            ((Spell_Dummy)bm.spells[spell_Speed_Dummy].spell).SetCooldown(7f);
            bm.spells[spell_Speed_PowerPack].spell.base_cooldown_modifier = .25f;
            bm.spells[spell_Speed_NorlanorSurprise].spell.base_cooldown_modifier = 1.5f;
        }

        /// <summary>
        /// Speed combo: a 1-second particle and a 1.5-second charge, then one Zorphans shot at 1.25
        /// seconds.
        /// </summary>
        private void ZorFan()
        {
            // Unlike the other combos, the particle starts before the charge is inserted; both
            // begin in the same call.
            EmitChargeParticle(1f, Runes.Speed);
            bm.InsertBehavior(behavior_SpeedCharge);

            // The delayed shot checks handler for null and confirms the rune is still Speed before
            // firing.
            ScriptFunction func = (time, data) =>
                {
                    if (handler != null)
                    {
                        if (handler.current_rune == Runes.Speed)
                        {
                            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_Speed_Zorphans);
                        }
                    }
                };

            // The shot runs 1.25 seconds after the charge starts, 0.25 seconds before the
            // 1.5-second charge hands control back to wander.
            Script.CallIn(screen_source, 1.25f, func);
        }
    }
}
