/*
 * Defines a three-phase boss that wanders and casts, and changes its set of spells as its life
 * falls: phase 1 gives way to phase 2 at 0.7 of life, and phase 2 to phase 3 at 0.4. LoadBehaviors
 * registers the spells and behaviors. Three dummy spells carry methods that either summon two
 * Jacklock enemies or start a channel. A channel pushes an idle behavior, plays a spin animation,
 * and hands the animation a callback that moves on to the next behavior and fires a volley. A
 * barrier flag makes RemoveHealth ignore damage. RemoveBarrier clears the flag, and Update raises
 * it again during the handler's phase 3 once a 5.0 window has passed.
 */
using System;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.Objects.Spells;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    class Enemy_Maniacal_Jester : Enemy
    {
        /// <summary>
        /// Behavior indices returned by bm.AddBehavior; they hold 0 until LoadBehaviors assigns
        /// them.
        /// </summary>
        int behavior_Phase_1_Wander;
        int behavior_Phase_2_Wander;
        int behavior_Phase_3_Wander;
        int behavior_Idle;

        /// <summary>
        /// Spell indices returned by bm.AddSpell. Slots 1 and 6 are in no behavior's
        /// can_shoot_spells list, so in this class they are cast only by ShootMultipleWatchers and
        /// ShootRemoteDevils. Slot 1 is public.
        /// </summary>
        int spell_0_Spell_Dummy;
        public int spell_1_Spell_Maniacal_Jester_Arcane_Watchers;
        int spell_2_Spell_Dummy;
        int spell_3_Spell_Maniacal_Jester_Mirroring_Bullet;
        int spell_4_Spell_Maniacal_Jester_Knife;
        int spell_5_Spell_Maniacal_Jester_Reality_Shift;
        int spell_6_Spell_Maniacal_Jester_Remote_Devils;
        int spell_7_Spell_Dummy;

        // ANIMATIONS
        int animation_multiple_arcane_watchers = -1;
        /// <summary>
        /// Like the watchers animation above, this stays -1 until LoadContent registers it. Both
        /// are channel animations played while the Idle behavior holds the boss still.
        /// </summary>
        int animation_multiple_remote_devils = -1;

        // PARTICLES
        int particle_barrier = -1;
        int particle_barrier_trigger = -1;
        int particle_jacklock_spawn = -1;

        /// <summary>
        /// While true, RemoveHealth throws away all damage and Update shows the barrier particle
        /// every frame. Only Update sets it to true, and only while the boss handler reports phase
        /// 3.
        /// </summary>
        bool barrier = false;
        /// <summary>
        /// Game time of the last RemoveBarrier call, which starts the 5.0 window Update checks.
        /// Because it starts at TimeSpan.Zero, the first phase-3 check measures from time zero.
        /// </summary>
        TimeSpan barrier_remove_time = TimeSpan.Zero;

        /// <summary>
        /// These stats are set before LoadContent, which calls CreateStandardBody at its end, so
        /// body_size 1.1 is already in place when the body is built.
        /// </summary>
        public Enemy_Maniacal_Jester(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Bernikai";
            unique_object_id = 71;

            base_move_speed = 28.0f;
            base_hp = 750.0f;
            base_density = 1.0f;
            body_size = 1.1f;

            override_on_hit_max_hp = 30.0f;

            boss_handler_triggerer = true;
        }

        public override void LoadContent()
        {
            // The assignments below run after base.LoadContent, so they replace any value it sets
            // for particle_die or the sound slots.
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particle_barrier = screen_source.RegisterPEMParticle("particles/enemies/mindboss2/jester_barrier");
            particle_barrier_trigger = screen_source.RegisterPEMParticle("particles/enemies/mindboss2/jester_barrier_trigger");
            particle_jacklock_spawn = screen_source.RegisterPEMParticle("particles/enemies/mindboss2/jester_jacklock_spawn");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // All frames come from one sheet with the same layout arguments, and each Point picks
            // a cell as (column, row). The row gives the facing: 0 left, 1 right, 2 down, 3 up.
            // Walk cycles use three cells of their row. Hurt poses use one further cell of that
            // row: (3, 0) for left and column 0 for the others. Cast poses use column 4.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(0, 0), new Point(2, 0), new Point(1, 0) });
            utm.SetSpeed(texture_left, 0.13f);
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(1, 3), new Point(3, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.13f);
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(1, 2), new Point(3, 2), new Point(2, 2) });
            utm.SetSpeed(texture_down, 0.13f);
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(2, 1), new Point(1, 1), new Point(3, 1) });
            utm.SetSpeed(texture_right, 0.13f);
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(3, 0) });
            // Hurt poses are single frames held with SetPause 10; the cast poses below use 20.
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(0, 3) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(0, 2) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(0, 1) });
            utm.SetPause(texture_hurt_right, 10);
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(4, 3) });
            utm.SetPause(texture_cast_up, 20);
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(4, 1) });
            utm.SetPause(texture_cast_right, 20);
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(4, 2) });
            utm.SetPause(texture_cast_down, 20);
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] { new Point(4, 0) });
            utm.SetPause(texture_cast_left, 20);

            // Twelve frames that cycle the four hurt poses (left, down, right, up) three times,
            // giving the spin shown during the watchers channel. Its speed is 0.1, against 0.13
            // for walking.
            animation_multiple_arcane_watchers = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] {
                new Point(3, 0),
                new Point(0, 2),
                new Point(0, 1),
                new Point(0, 3),
                new Point(3, 0),
                new Point(0, 2),
                new Point(0, 1),
                new Point(0, 3),
                new Point(3, 0),
                new Point(0, 2),
                new Point(0, 1),
                new Point(0, 3),
            });
            utm.SetSpeed(animation_multiple_arcane_watchers, 0.1f);

            // The same four-direction spin, built from the column-4 cast poses and played before
            // the remote devils are fired.
            animation_multiple_remote_devils = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss2/jester_spritesheet", 56, 4, 72, 4, 5, 4, new Vector2(-1, -1), new Point[] {
                new Point(4, 0),
                new Point(4, 2),
                new Point(4, 1),
                new Point(4, 3),
                new Point(4, 0),
                new Point(4, 2),
                new Point(4, 1),
                new Point(4, 3),
                new Point(4, 0),
                new Point(4, 2),
                new Point(4, 1),
                new Point(4, 3),
            });
            utm.SetSpeed(animation_multiple_remote_devils, 0.1f);

            // The down-facing walk cycle is the default animation.
            utm.SetStandardAnimation(this.texture_down);

            // Connects the base class's handlers for hit sounds, hurt poses, cast poses, facing
            // and death sounds to the slots filled above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // Creates a new BehaviorManager, so every index stored below refers to this manager
            // only.
            this.bm = new BehaviorManager();
            this.behavior_Phase_1_Wander = bm.AddBehavior();
            this.behavior_Phase_2_Wander = bm.AddBehavior();
            this.behavior_Phase_3_Wander = bm.AddBehavior();
            this.behavior_Idle = bm.AddBehavior();

            // Phase 1
            spell_0_Spell_Dummy = this.bm.AddSpell(new Spell_Dummy(this, false, -1), 1, 2, -1, -1, 0, 1, this.SummonJacklock);
            spell_1_Spell_Maniacal_Jester_Arcane_Watchers = this.bm.AddSpell(new Spell_Maniacal_Jester_Arcane_Watchers(this, false, -1), 1, 0, -1, -1, 0, 1);
            // The Spell_Dummy slots 0, 2 and 7 each pass a method of this class as their last
            // AddSpell argument: SummonJacklock, StartMultipleWatchers and StartRemoteDevils.
            // Their cooldowns (4.0, 3.0 and 7.0) are set at the end of this method, and the code
            // there casts those slots back to Spell_Dummy.
            spell_2_Spell_Dummy = this.bm.AddSpell(new Spell_Dummy(this, false, -1), 1, 3, -1, -1, 0, 1, this.StartMultipleWatchers);
            // Mirroring Bullet is listed in phases 1 and 2 only.
            spell_3_Spell_Maniacal_Jester_Mirroring_Bullet = this.bm.AddSpell(new Spell_Maniacal_Jester_Mirroring_Bullet(this, false, -1), 2, 0.3f, -1, -1, 0, 1);
            // Knife is listed only in phase 3.
            spell_4_Spell_Maniacal_Jester_Knife = this.bm.AddSpell(new Spell_Maniacal_Jester_Knife(this, false, -1), 7, 0, -1, -1, 0, 1);
            // Reality Shift is listed only in phase 2.
            spell_5_Spell_Maniacal_Jester_Reality_Shift = this.bm.AddSpell(new Spell_Maniacal_Jester_Reality_Shift(this, false, -1), 1, 0, -1, -1, 0, 1);
            spell_6_Spell_Maniacal_Jester_Remote_Devils = this.bm.AddSpell(new Spell_Maniacal_Jester_Remote_Devils(this, false, -1), 1, 0, -1, -1, 0, 1);
            spell_7_Spell_Dummy = this.bm.AddSpell(new Spell_Dummy(this, false, -1), 1, 2, -1, -1, 0, 1, this.StartRemoteDevils);

            this.bm.behaviors[behavior_Phase_1_Wander].title = "Phase_1_Wander";
            this.bm.behaviors[behavior_Phase_1_Wander].can_shoot_spells.Add(this.spell_3_Spell_Maniacal_Jester_Mirroring_Bullet);
            this.bm.behaviors[behavior_Phase_1_Wander].can_shoot_spells.Add(this.spell_2_Spell_Dummy);
            this.bm.behaviors[behavior_Phase_1_Wander].can_shoot_spells.Add(this.spell_0_Spell_Dummy);
            this.bm.behaviors[behavior_Phase_1_Wander].zigs = true;
            this.bm.behaviors[behavior_Phase_1_Wander].zig_degrees = 20;
            this.bm.behaviors[behavior_Phase_1_Wander].preferred_distance = 15;
            this.bm.behaviors[behavior_Phase_1_Wander].direction_check_cooldown = 0.4f;
            // Hands over to Phase_2_Wander at 0.7 of life. With base_hp 750, that is 525 HP if the
            // fraction is taken of that base.
            this.bm.behaviors[behavior_Phase_1_Wander].ends_at_life_percent = 0.7f;
            this.bm.behaviors[behavior_Phase_1_Wander].ends_at_life_percent_next_behavior = this.behavior_Phase_2_Wander;

            this.bm.behaviors[behavior_Phase_2_Wander].title = "Phase_2_Wander";
            this.bm.behaviors[behavior_Phase_2_Wander].can_shoot_spells.Add(this.spell_2_Spell_Dummy);
            this.bm.behaviors[behavior_Phase_2_Wander].can_shoot_spells.Add(this.spell_5_Spell_Maniacal_Jester_Reality_Shift);
            this.bm.behaviors[behavior_Phase_2_Wander].can_shoot_spells.Add(this.spell_3_Spell_Maniacal_Jester_Mirroring_Bullet);
            this.bm.behaviors[behavior_Phase_2_Wander].can_shoot_spells.Add(this.spell_0_Spell_Dummy);
            this.bm.behaviors[behavior_Phase_2_Wander].zigs = true;
            this.bm.behaviors[behavior_Phase_2_Wander].zig_degrees = 20;
            this.bm.behaviors[behavior_Phase_2_Wander].preferred_distance = 15;
            this.bm.behaviors[behavior_Phase_2_Wander].direction_check_cooldown = 0.4f;
            // Hands over to Phase_3_Wander at 0.4 of life, which would be 300 of the 750 base HP.
            this.bm.behaviors[behavior_Phase_2_Wander].ends_at_life_percent = 0.4f;
            this.bm.behaviors[behavior_Phase_2_Wander].ends_at_life_percent_next_behavior = this.behavior_Phase_3_Wander;
            this.bm.behaviors[behavior_Phase_2_Wander].arriving_callback = ThrowBall2;

            // Phase 3 sets no ends_at_life_percent, so no life threshold leads out of it here. It
            // adds the remote devils dummy and the knife.
            this.bm.behaviors[behavior_Phase_3_Wander].title = "Phase_3_Wander";
            this.bm.behaviors[behavior_Phase_3_Wander].can_shoot_spells.Add(this.spell_0_Spell_Dummy);
            this.bm.behaviors[behavior_Phase_3_Wander].can_shoot_spells.Add(this.spell_2_Spell_Dummy);
            this.bm.behaviors[behavior_Phase_3_Wander].can_shoot_spells.Add(this.spell_7_Spell_Dummy);
            this.bm.behaviors[behavior_Phase_3_Wander].can_shoot_spells.Add(this.spell_4_Spell_Maniacal_Jester_Knife);
            this.bm.behaviors[behavior_Phase_3_Wander].zigs = true;
            this.bm.behaviors[behavior_Phase_3_Wander].zig_degrees = 20;
            this.bm.behaviors[behavior_Phase_3_Wander].direction_check_cooldown = 0.4f;
            this.bm.behaviors[behavior_Phase_3_Wander].preferred_distance = 15;
            this.bm.behaviors[behavior_Phase_3_Wander].arriving_callback = StartPhase3;

            // Idle blocks both movement and shooting. The channel starters insert it to hold the
            // boss in place while their animation plays.
            this.bm.behaviors[behavior_Idle].title = "Idle";
            this.bm.behaviors[behavior_Idle].can_move = false;
            this.bm.behaviors[behavior_Idle].can_shoot = false;

            ((Spell_Dummy)bm.spells[spell_0_Spell_Dummy].spell).SetCooldown(4.0f);
            ((Spell_Dummy)bm.spells[spell_2_Spell_Dummy].spell).SetCooldown(3.0f);
            ((Spell_Dummy)bm.spells[spell_7_Spell_Dummy].spell).SetCooldown(7.0f);
        }

        void ThrowBall2(Utilities.Behavior b = null)
        {

        }

        void StartPhase3(Utilities.Behavior b = null)
        {
        }

        /// <summary>
        /// Spawns two Jacklock enemies in the current room. Each one is loaded, finalized and
        /// activated before FindRandomPlace places it clear of objects of the three listed types.
        /// It then joins both the room's enemies and the screen's objects. GetAllObjects is called
        /// again on each pass, after the first Jacklock has already been added to the room.
        /// </summary>
        void SummonJacklock()
        {
            UpdatableType[] ut_check_for_me = new UpdatableType[] { UpdatableType.Player, UpdatableType.Enemy, UpdatableType.Destructible };
            for (int i = 0; i < 2; i++)
            {
                Enemy_Jacklock n = new Enemy_Jacklock(screen_source, -1);
                n.LoadContent();
                n.FinalizeSetup();
                n.Activate();
                screen_source.current_room.FindRandomPlace(n, screen_source.current_room.GetAllObjects(ut_check_for_me), ut_check_for_me);
                this.screen_source.current_room.enemies.Add(n);
                this.screen_source.objects.Add(n);

                // Triggered after placement, so the spawn effect appears at the spot that was
                // chosen.
                this.screen_source.TriggerPEMParticle(this.particle_jacklock_spawn, new Vector2(n.MyPositionInPixels.X, n.MyPositionInPixels.Y));
            }
        }

        /// <summary>
        /// Pushes Idle so the boss stops moving and shooting, then plays the twelve-frame watchers
        /// animation with ShootMultipleWatchers passed as its callback.
        /// </summary>
        void StartMultipleWatchers()
        {
            this.bm.InsertBehavior(this.behavior_Idle);
            utm.InsertAnimation(this.animation_multiple_arcane_watchers, ShootMultipleWatchers, 1);
        }

        void ShootMultipleWatchers()
        {
            // GetNextBehavior moves off the inserted Idle before the eight-shot watchers volley is
            // fired through slot 1.
            bm.GetNextBehavior(screen_source.time, -1);
            ((Spell_Maniacal_Jester_Arcane_Watchers)this.bm.spells[this.spell_1_Spell_Maniacal_Jester_Arcane_Watchers].spell).ShootMultiple(8);
        }

        /// <summary>
        /// Same channel pattern as StartMultipleWatchers, but using the cast-pose spin and
        /// ShootRemoteDevils.
        /// </summary>
        void StartRemoteDevils()
        {
            this.bm.InsertBehavior(this.behavior_Idle);
            utm.InsertAnimation(this.animation_multiple_remote_devils, ShootRemoteDevils, 1);
        }

        void ShootRemoteDevils()
        {
            bm.GetNextBehavior(screen_source.time, -1);
            // Runs after GetNextBehavior, so GetCurrentBehavior is asked after Idle has been left.
            // Slot 6 is in no can_shoot_spells list, so this override call is how it gets cast
            // here.
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), this.spell_6_Spell_Maniacal_Jester_Remote_Devils);
        }

        /// <summary>
        /// While the barrier is up, damage of every type is dropped before it reaches
        /// base.RemoveHealth.
        /// </summary>
        public override void RemoveHealth(float amount, RemoveHealthType type)
        {
            if (!barrier)
                base.RemoveHealth(amount, type);
        }

        /// <summary>
        /// Lowers the barrier and records the time. Update raises it again once the 5.0 window from
        /// this time has expired while the handler is in phase 3. Nothing in this class calls it.
        /// </summary>
        public void RemoveBarrier()
        {
            barrier_remove_time = screen_source.time.gameTime;
            barrier = false;

            screen_source.TriggerPEMParticle(this.particle_barrier_trigger, this.MyPositionInPixels);
        }

        public override void Update(RunersTime time)
        {
            // Base update runs first. The guard below skips all barrier work once the enemy is
            // flagged for removal or has no body.
            base.Update(time);

            if (!remove_me && body != null)
            {
                if (barrier)
                    screen_source.TriggerPEMParticle(this.particle_barrier, this.MyPositionInPixels);

                // Raising the barrier needs all of these: the barrier is down, the boss handler is
                // an Enemy_Maniacal_Jester_Handler in phase 3, and has_time_expired reports the
                // 5.0 window from barrier_remove_time as over. For example, after RemoveBarrier at
                // 100 s the barrier stays down through that window, which is 105 s if the unit is
                // seconds.
                if (!barrier && screen_source.boss_handler != null && screen_source.boss_handler is Enemy_Maniacal_Jester_Handler &&
                    ((Enemy_Maniacal_Jester_Handler)screen_source.boss_handler).phase == 3 && UberLibrary.uber_Misc.has_time_expired(5.0f, barrier_remove_time, time))
                {
                    barrier = true;
                    screen_source.TriggerPEMParticle(this.particle_barrier_trigger, this.MyPositionInPixels);
                }
            }
        }
    }
}
