/*
 * A three-phase boss whose spell set is rebuilt by LoadBehaviors according to the phase field,
 * with more spells in later phases. LoadContent registers sounds and sprite animations, sets the
 * base class callbacks, creates the body and builds four spells. Those spells are kept outside the
 * behavior manager, so this class's Update and Draw drive them. A dummy spell on a per-phase
 * cooldown calls StartEffect, which freezes the current behavior and queues a spinning animation.
 * Its callback, TriggerEffect, unfreezes the behavior and picks one random effect from a pool that
 * grows with the phase, several of which act through the linked eyeball.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_ChaoticOne : Enemy
    {
        
        /// <summary>
        /// Selects the spell set LoadBehaviors builds and the effect pool TriggerEffect draws from;
        /// only 1, 2 and 3 are handled. Changing it does not rebuild anything until LoadBehaviors
        /// is called again, and any other value leaves bm untouched and makes TriggerEffect only
        /// re-enable the behavior.
        /// </summary>
        public int phase = 1;

        /// <summary>
        /// Partner used by the position swap, rotating laser, connecting beam and particle burst
        /// effects; this class never assigns it, and those effects dereference it directly, so it
        /// has to be set before the first effect fires.
        /// </summary>
        public Enemy_ChaoticOne_Eyeball chaotic_one_eyeball;

        /// <summary>
        /// Voice handles from LoadContent: StartEffect plays one of the first two at random, and
        /// Effect_BuffRain plays the third.
        /// </summary>
        int s_random;
        int s_roll_dice;
        int s_chaotic_rain;

        /// <summary>
        /// Handle of the spinning cast animation played before every effect; it stays -1 until
        /// LoadContent registers it.
        /// </summary>
        private int animation_random_effect = -1;

        /// <summary>
        /// Created in LoadContent and never added to bm, so this class's Update and Draw are what
        /// tick and render them; the particle spray is public and fires together with the eyeball's
        /// own spray.
        /// </summary>
        Spells.Spell_ChaoticOne_ChaoticRain spell_rain;
        Spells.Spell_ChaoticOne_EyeSwitch spell_switch;
        Spells.Spell_ChaoticOne_ConnectingBeam spell_connecting;
        public Spells.Spell_ChaoticOne_ParticleSpray spell_particle;

        #region Behavior/Spell Handles
        /// <summary>
        /// Indices returned by bm.AddBehavior and bm.AddSpell, reassigned every time LoadBehaviors
        /// builds a new manager.
        /// </summary>
        int behavior_Wander;

        int spell_0_Spell_ChaosBolt;
        int spell_1_Spell_ElementalTrident;
        int spell_2_Spell_Dummy;

        int spell_3_Spell_MysticDevil;
        /// <summary>
        /// Only assigned in phases 2 and 3, which are also the only phases whose effect pool
        /// includes Effect_WarlockFrenzy, the one user of this index.
        /// </summary>
        int spell_4_Spell_ChaoticOne_WarlockBlast;
        #endregion

        /// <summary>
        /// Sets the boss stats only; textures, sounds, body and owned spells come later in
        /// LoadContent.
        /// </summary>
        public Enemy_ChaoticOne(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Chaotic One";

            unique_object_id = 102;

            base_move_speed = 20f;
            base_hp = 500f;
            base_density = 1f;
            body_size = 0.8f;

            override_on_hit_max_hp = 30f;

            is_boss = true;
            boss_handler_triggerer = true;

            hp_bar_enabled = false;
        }

        /// <summary>
        /// base.LoadContent runs first, then sounds, animations, callbacks and body; the owned
        /// spells are created last, after the body exists.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            s_random = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/voices/random");
            s_roll_dice = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/voices/roll_the_dice");
            s_chaotic_rain = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/voices/chaotic_rain");

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/voices/die1");
            s_die_volume = 0.3f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/voices/grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/voices/grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/voices/grunt3");
            s_hit_volume = 0.2f;

            #region Animations

            // Each walk direction uses three frames from one sprite-sheet row at speed 0.13 with a
            // Reverse loop: row 4 is down, 5 left, 6 right and 7 up.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.SetSpeed(texture_left, 0.13f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.13f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.13f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.13f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;


            // Hurt and cast poses are single frames from rows 8 and 9, held with SetPause values
            // of 10 for hurt and 20 for cast.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 8) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);

            // Eight frames cycling the four cast poses twice at speed 0.1; StartEffect queues it
            // with TriggerEffect attached.
            animation_random_effect = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5,4,new Vector2(14,32), 
                new Point[] { 
                    new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9),
                    new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9) });
            utm.SetSpeed(animation_random_effect, .1f);
            
            // Down-facing walk is the default; the scale loop covers every animation registered so
            // far, so any animation added after this loop keeps its default scale.
            utm.SetStandardAnimation(texture_down);
            for (int i = 0; i < utm.animations.Count; i++)
                utm.SetScale(i, 1.4f);


            #endregion

            #region function callbacks

            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;

            spell_cast_texture_function = SpellCastTextureFunction4D; ;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;

            #endregion

            // StartEffect and Effect_BuffRain play sounds at body.Position, so the body must exist
            // before any effect can fire.
            CreateStandardBody();

            // Update and Draw null-check these, so they are ignored until this point.
            spell_rain = new Spells.Spell_ChaoticOne_ChaoticRain(this, true, -1);
            spell_switch = new Spells.Spell_ChaoticOne_EyeSwitch(this, true, -1);
            spell_particle = new Spells.Spell_ChaoticOne_ParticleSpray(this, true, -1);
            spell_connecting = new Spells.Spell_ChaoticOne_ConnectingBeam(this, true, -1);
        }

        /// <summary>
        /// Replaces bm with a new manager and new spell instances for the current phase, so
        /// cooldowns and other spell state from the previous phase are dropped. Every phase uses
        /// the same wander behavior and the chaos bolt, elemental trident and dummy spells, and
        /// phases 2 and 3 add mystic devil and warlock blast. The dummy cooldown drops from 6 to 5
        /// to 4 as the phase rises, so random effects start more often.
        /// </summary>
        public override void LoadBehaviors()
        {
            if (phase == 1)
            {
                #region init
                bm = new BehaviorManager();

                behavior_Wander = bm.AddBehavior();
                
                spell_0_Spell_ChaosBolt = bm.AddSpell(new Spells.Spell_ChaoticOne_ChaosBolt(this, false, -1), 1f, 0);
                spell_1_Spell_ElementalTrident = bm.AddSpell(new Spells.Spell_ChaoticOne_ElementalTrident(this, false, -1), 0.1f, 0);
                // The dummy spell carries StartEffect as its last argument; that hook is what
                // begins the random-effect sequence.
                spell_2_Spell_Dummy = bm.AddSpell(new Spells.Spell_Dummy(this, false, -1), 1f, 0, -1f, -1f, 0, 1f, StartEffect);
                #endregion

                #region Behaviors
                #region Wander
                // Wander zig-zags, keeps a preferred distance of 10 and rechecks direction every
                // 0.5; these settings are identical in all three phases.
                bm.behaviors[behavior_Wander].title = "Wander";
                bm.behaviors[behavior_Wander].zigs = true;
                bm.behaviors[behavior_Wander].preferred_distance = 10;
                bm.behaviors[behavior_Wander].direction_check_cooldown = .5f;
                #endregion

                #endregion
                #region Spells

                (bm.spells[spell_2_Spell_Dummy].spell as Spells.Spell_Dummy).SetCooldown( 6);
                #endregion
            }
            else if (phase == 2)
            {
                #region init
                // Phase 2 keeps the phase 1 spells and adds mystic devil and warlock blast.
                bm = new BehaviorManager();

                behavior_Wander = bm.AddBehavior();

                spell_0_Spell_ChaosBolt = bm.AddSpell(new Spells.Spell_ChaoticOne_ChaosBolt(this, false, -1), 1f, 0);
                spell_1_Spell_ElementalTrident = bm.AddSpell(new Spells.Spell_ChaoticOne_ElementalTrident(this, false, -1), 0.1f, 0);
                spell_2_Spell_Dummy = bm.AddSpell(new Spells.Spell_Dummy(this, false, -1), 1f, 0, -1f, -1f, 0, 1f, StartEffect);

                spell_3_Spell_MysticDevil = bm.AddSpell(new Spells.Spell_ChaoticOne_MysticDevil(this, false, -1), 1f, 0);
                spell_4_Spell_ChaoticOne_WarlockBlast = bm.AddSpell(new Spells.Spell_ChaoticOne_WarlockBlast(this, false, -1), 1f, 0);
                #endregion

                #region Behaviors
                #region Wander
                bm.behaviors[behavior_Wander].title = "Wander";
                bm.behaviors[behavior_Wander].zigs = true;
                bm.behaviors[behavior_Wander].preferred_distance = 10;
                bm.behaviors[behavior_Wander].direction_check_cooldown = .5f;
                #endregion

                #endregion
                #region Spells

                (bm.spells[spell_2_Spell_Dummy].spell as Spells.Spell_Dummy).SetCooldown(5);
                #endregion
            }
            else if (phase == 3)
            {
                #region init
                // The spell list is the same as in phase 2; phase 3 differs only by the shorter
                // dummy cooldown and the larger effect pool in TriggerEffect.
                bm = new BehaviorManager();

                behavior_Wander = bm.AddBehavior();

                spell_0_Spell_ChaosBolt = bm.AddSpell(new Spells.Spell_ChaoticOne_ChaosBolt(this, false, -1), 1f, 0);
                spell_1_Spell_ElementalTrident = bm.AddSpell(new Spells.Spell_ChaoticOne_ElementalTrident(this, false, -1), 0.1f, 0);
                spell_2_Spell_Dummy = bm.AddSpell(new Spells.Spell_Dummy(this, false, -1), 1f, 0, -1f, -1f, 0, 1f, StartEffect);

                spell_3_Spell_MysticDevil = bm.AddSpell(new Spells.Spell_ChaoticOne_MysticDevil(this, false, -1), 1f, 0);
                spell_4_Spell_ChaoticOne_WarlockBlast = bm.AddSpell(new Spells.Spell_ChaoticOne_WarlockBlast(this, false, -1), 1f, 0);
                #endregion

                #region Behaviors
                #region Wander
                bm.behaviors[behavior_Wander].title = "Wander";
                bm.behaviors[behavior_Wander].zigs = true;
                bm.behaviors[behavior_Wander].preferred_distance = 10;
                bm.behaviors[behavior_Wander].direction_check_cooldown = .5f;
                #endregion

                #endregion
                #region Spells

                (bm.spells[spell_2_Spell_Dummy].spell as Spells.Spell_Dummy).SetCooldown( 4);
                #endregion
            }
        }

        /// <summary>
        /// Queues the spinning animation with TriggerEffect attached and stops the current behavior
        /// from shooting and moving. Only TriggerEffect lifts that freeze. It then plays s_random
        /// or s_roll_dice, chosen at random, at the body.
        /// </summary>
        private void StartEffect()
        {
            utm.InsertAnimation(animation_random_effect, TriggerEffect, 1);
            bm.GetCurrentBehavior().can_shoot = false;
            bm.GetCurrentBehavior().can_move = false;

            screen_source.PlayRandomSEMSoundEffect(body.Position, .2f, 0, s_random, s_roll_dice);
        }

        /// <summary>
        /// Re-enables the current behavior, then rolls an equal-weight index and runs the effect
        /// with that index. Phase 1 has 2 effects, phase 2 has 4 and phase 3 has 6, and only phase
        /// 3 includes buff rain and particle burst. In each phase the weight array has one entry
        /// per branch, so adding an effect means adding both a weight and a branch.
        /// </summary>
        private void TriggerEffect()
        {
            bm.GetCurrentBehavior().can_shoot = true;
            bm.GetCurrentBehavior().can_move = true;

            if (phase == 1)
            {
                int z = uber_Misc.RandomWeightedIndex(new float[] { 1f, 1f });
                if (z == 0)
                {
                    Effect_PositionSwap();
                }
                if (z == 1)
                {
                    Effect_RotatingLaser();
                }
            }
            else if (phase == 2)
            {
                // Example: with weights {1, 1, 1, 1} each effect has a 1 in 4 chance, and a roll
                // of 2 runs Effect_ConnectingBeam.
                int z = uber_Misc.RandomWeightedIndex(new float[] { 1f, 1f, 1f, 1f });
                if (z == 0)
                {
                    Effect_PositionSwap();
                }
                if (z == 1)
                {
                    Effect_RotatingLaser();
                }
                if (z == 2)
                {
                    Effect_ConnectingBeam();
                }
                if (z == 3)
                {
                    Effect_WarlockFrenzy();
                }
            }
            else if (phase == 3)
            {
                int z = uber_Misc.RandomWeightedIndex(new float[] { 1f, 1f, 1f, 1f, 1f, 1f });
                if (z == 0)
                {
                    Effect_BuffRain();
                }
                if (z == 1)
                {
                    Effect_PositionSwap();
                }
                if (z == 2)
                {
                    Effect_RotatingLaser();
                }
                if (z == 3)
                {
                    Effect_ConnectingBeam();
                }
                if (z == 4)
                {
                    Effect_WarlockFrenzy();
                }
                if (z == 5)
                {
                    Effect_ParticleBurst();
                }
            }
        }

        /// <summary>
        /// Plays the rain voice line at the body and fires the owned rain spell, which this class's
        /// Update then ticks.
        /// </summary>
        void Effect_BuffRain()
        {
            screen_source.PlaySEMSoundEffect(body.Position, s_chaotic_rain, .2f, 0);
            spell_rain.Shoot();
        }

        /// <summary>
        /// Casts the owned eye-switch spell with both this enemy and the eyeball as its targets.
        /// </summary>
        void Effect_PositionSwap()
        {
            spell_switch.shoot(this, chaotic_one_eyeball);
        }

        /// <summary>
        /// Fires the laser spell owned by the eyeball, not one held by this enemy.
        /// </summary>
        void Effect_RotatingLaser()
        {
            chaotic_one_eyeball.spell_eyelaser.Shoot();
        }

        /// <summary>
        /// Casts the owned connecting beam between this enemy and the eyeball.
        /// </summary>
        void Effect_ConnectingBeam()
        {
            spell_connecting.shoot(this, chaotic_one_eyeball);
        }

        /// <summary>
        /// Schedules seven warlock blasts at 0, 0.33, 0.66, 1.0, 1.33, 1.66 and 2.0. Each burst
        /// sets ready to true before Shoot, so the spell's own readiness never holds a repeat back.
        /// The delegate reads bm and spell_4 when it runs, not when it is scheduled, so a
        /// LoadBehaviors call during the two seconds sends the remaining blasts to the new
        /// manager's spell.
        /// </summary>
        void Effect_WarlockFrenzy()
        {
            ScriptFunction burst = delegate(RunersTime time, object data)
            {
                bm.spells[spell_4_Spell_ChaoticOne_WarlockBlast].spell.ready = true;
                bm.spells[spell_4_Spell_ChaoticOne_WarlockBlast].spell.Shoot();
            };

            Script s = new Script(screen_source);
            s.AddFunction(burst, 0.0f, null, false);
            s.AddFunction(burst, 0.33f, null, false);
            s.AddFunction(burst, 0.66f, null, false);
            s.AddFunction(burst, 1.0f, null, false);
            s.AddFunction(burst, 1.33f, null, false);
            s.AddFunction(burst, 1.66f, null, false);
            s.AddFunction(burst, 2.0f, null, false);
        }

        /// <summary>
        /// Roots this enemy and the eyeball by zeroing their move-speed multipliers, fires both
        /// particle sprays, and schedules back_to_normal after 2 for each one, passing the target
        /// as the script data. back_to_normal sets the multiplier to 1, not to its earlier value,
        /// so any other change made during those two seconds is overwritten.
        /// </summary>
        void Effect_ParticleBurst()
        {

            ScriptFunction back_to_normal = delegate(RunersTime time, object data)
            {
                Enemy obj = data as Enemy;
                obj.base_move_speed_multiplier = 1f;
            };


            base_move_speed_multiplier = 0f;
            chaotic_one_eyeball.base_move_speed_multiplier = 0f;


            spell_particle.Shoot();
            chaotic_one_eyeball.spell_particle.Shoot();

            Script s = new Script(screen_source);
            s.AddFunction(back_to_normal, 2f, this);
            s.AddFunction(back_to_normal, 2f, chaotic_one_eyeball);
        }

        /// <summary>
        /// Runs the base update, then ticks the four owned spells, which bm does not update because
        /// they were never added to it.
        /// </summary>
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (spell_rain != null)
                spell_rain.Update(time);

            if (spell_switch != null)
                spell_switch.Update(time);

            if(spell_connecting != null)
                spell_connecting.Update(time);

            if(spell_particle != null)
                spell_particle.Update(time);
        }

        /// <summary>
        /// Draws the owned spells after the base draw, null-checked like Update.
        /// </summary>
        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            if (spell_rain != null)
                spell_rain.Draw(time);

            if (spell_switch != null)
                spell_switch.Draw(time);

            if (spell_connecting != null)
                spell_connecting.Draw(time);

            if (spell_particle != null)
                spell_particle.Draw(time);
        }
    }
}
