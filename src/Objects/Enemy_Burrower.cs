/*
 * Drives a bug enemy that cycles between chasing on the surface and tunnelling underground.
 * LoadBehaviors links a Chase behavior and a Burrow behavior so that each hands over to the other,
 * and their arriving callbacks are Unburrow and Burrow. Each of those freezes the body and queues
 * a transition animation. The animation's callback then switches the enemy's state: HP bar, melee
 * attack functions, collision handler, speed, collision category and targetability. In this class
 * utm.enabled is cleared only in BurrowTextureCallback and set again only in Unburrow, and Update
 * treats false as underground and emits crack and dust particles.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using UberLibrary;
using static UberLibrary.uber_Texture;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Enemy_Burrower:Enemy
    {
        /// <summary>
        /// Both stay -1 until LoadContent registers the burrow and unburrow animations, so Burrow
        /// and Unburrow need LoadContent to have run first.
        /// </summary>
        private int texture_burrow = -1;
        private int texture_unburrow = -1;
        private int particleBurrow;
        private int particleBurrowCrack;
        private int particleUnburrow;

        /// <summary>
        /// Indices returned by bm.AddBehavior in LoadBehaviors; the callbacks use them to reroll
        /// each behavior's ends_at_time.
        /// </summary>
        private int behavior_Chase;
        public int behavior_Burrow;
        private Vector2 direction = Vector2.One;
        
        

        public Enemy_Burrower(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            this.name = "Burrower";
            this.unique_object_id = 61;
            // BurrowTextureCallback raises this speed to 60 and UnborrowTextureCallback writes 25
            // back as a literal, so changing the surface speed here also means changing it there.
            this.base_move_speed = 25.0f;
            this.base_hp = 15.0f;
            this.base_density = 1.0f;
            this.damage = 1.0f;
            this.body_size = 0.5f;
            this.xp = 3.5f;
            this.entity_type = EntityType.Bug;
        }
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particleBurrow = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_dust");
            // The crack is drawn under objects; particleUnburrow is triggered at both transitions,
            // not only when surfacing.
            particleBurrowCrack = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_crack", ParticleDepth.UnderObjects);
            particleUnburrow = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");

            this.spells = new List<Spell>();

            this.s_hit_volume = 0.025f;
            this.s_attack_volume = 0.05f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            // Walking uses frames 0 to 3 of row 0; burrowing plays row 1 from frame 3 back to 0,
            // and unburrowing plays the same row forwards, so each transition is the other
            // reversed.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/burrower/burrower", 32, 32, 4, 4,
               new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(3, 0) });
            utm.SetSpeed(texture_down, 0.2f);
            utm.animations[0].animation_loop_behavior = LoopBahvior.Restart;

            texture_burrow = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/burrower/burrower", 32, 32, 4, 4,
                new Point[] { new Point(3, 1), new Point(2, 1), new Point(1, 1), new Point(0, 1)});
            utm.SetSpeed(texture_burrow, 0.2f);
            
            texture_unburrow = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/burrower/burrower", 32, 32, 4, 4,
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(3, 1) });
            utm.SetSpeed(texture_unburrow, 0.2f);

            utm.SetStandardAnimation(0);


            this.on_hit_sound_function = OnHitSoundFunction1;
            this.update_direction_texture_function = UpdateDirectionTextureFunction1D;
            this.die_sound_function = DieSoundFunction1;
            this.collision_attack_sound_function = this.CollisionAttackSoundFunction1;
            this.collision_attack_funtion = this.CollisionAttackFunctionStandard;

            // The body has to exist before the handler is attached, and the melee handler attached
            // here is the one the burrow callback later swaps out.
            CreateStandardBody();
            this.body.OnCollision += this.CollisionEventMelee;
        }

        public override void LoadBehaviors()
        {
            this.bm = new BehaviorManager();

            behavior_Chase = bm.AddBehavior();
            behavior_Burrow = bm.AddBehavior();

            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20f;
            bm.behaviors[behavior_Chase].look_at_target = false;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Chase].target_check_cooldown = 0.1f;
            // Chase hands over to Burrow once its ends_at_time passes. This first random value (4
            // to 12) covers only the first chase; UnborrowTextureCallback rerolls it on every
            // surfacing.
            bm.behaviors[behavior_Chase].next_behavior = behavior_Burrow;
            int random_time = Globals.RandomIntBetween(4, 12);
            bm.behaviors[behavior_Chase].ends_at_time = random_time;
            bm.behaviors[behavior_Chase].arriving_callback = this.Unburrow;

            bm.behaviors[behavior_Burrow].title = "Burrow";
            // Burrow ignores the player: it picks a random point and moves toward it. Once within
            // 0.4 of that point it switches back to Chase, whose arriving callback is Unburrow.
            bm.behaviors[behavior_Burrow].find_direction_every_step = true;
            bm.behaviors[behavior_Burrow].new_target_random_point = true;
            bm.behaviors[behavior_Burrow].look_at_target = false;
            bm.behaviors[behavior_Burrow].moves_regarding_target = false;
            bm.behaviors[behavior_Burrow].target_check_cooldown = 2f;
            bm.behaviors[behavior_Burrow].direction_check_cooldown = 0.4f;
            bm.behaviors[behavior_Burrow].move_to_point_distance_to_trigger = 0.4f;
            bm.behaviors[behavior_Burrow].move_to_point_reached_next_behavior = behavior_Chase;
            bm.behaviors[behavior_Burrow].arriving_callback = this.Burrow;

        }
        public override void LoadChampionBehaviors()
        {
            
        }

        private void Unburrow(Utilities.Behavior b = null)
        {
            this.body.ResetDynamics();
            // BurrowTextureCallback disabled utm, so it is re-enabled to show the unburrow
            // animation. Clearing the flag also stops the underground particles in Update.
            this.utm.InsertAnimation(texture_unburrow, this.UnborrowTextureCallback, 3);
            this.utm.enabled = true;
            // Keeps the enemy still while it surfaces; UnborrowTextureCallback sets can_move back
            // to true on whatever behavior is current then.
            bm.GetCurrentBehavior().can_move = false;
        }
        private void UnborrowTextureCallback()
        {
            // Rerolls the chase length so that each surface phase lasts a new random 4 to 12.
            int random_time = Globals.RandomIntBetween(4, 12);
            this.bm.behaviors[this.behavior_Chase].ends_at_time = random_time;
            this.hp_bar_enabled = true;
            this.screen_source.TriggerPEMParticle(this.particleUnburrow, MyPositionInPixels, visual_scale);
            this.collision_attack_sound_function = this.CollisionAttackSoundFunction1;
            this.collision_attack_funtion = this.CollisionAttackFunctionStandard;
            // Each switch swaps the handler so only one is attached at a time.
            this.body.OnCollision -= this.CollisionEventWallsOnly;
            this.body.OnCollision -= this.CollisionEventMelee;
            this.body.OnCollision += this.CollisionEventMelee;
            this.base_move_speed = 25.0f;
            // Restores full collision after the underground Cat12 override; targetable makes the
            // enemy selectable again.
            this.collision_category_override = Category.All;
            this.targetable = true;
            bm.GetCurrentBehavior().can_move = true;
        }
        private void Burrow(Utilities.Behavior b = null)
        {
            this.body.ResetDynamics();
            this.utm.InsertAnimation(texture_burrow, this.BurrowTextureCallback, 3);
            // The body stays frozen until the burrow animation's callback lets it move again.
            bm.GetCurrentBehavior().can_move = false;
        }
        public void BurrowTextureCallback()
        {
            int random_time = Globals.RandomIntBetween(4, 12);
            this.bm.behaviors[this.behavior_Burrow].ends_at_time = random_time;
            // From here until Unburrow, Update treats the enemy as underground.
            this.utm.enabled = false;
            this.hp_bar_enabled = false;
            this.screen_source.TriggerPEMParticle(this.particleUnburrow, MyPositionInPixels, visual_scale);
            // With both attack functions null, contact does no melee damage while underground.
            this.collision_attack_sound_function = null;
            this.collision_attack_funtion = null;
            this.body.OnCollision -= this.CollisionEventMelee;
            this.body.OnCollision -= this.CollisionEventWallsOnly;
            this.body.OnCollision += this.CollisionEventWallsOnly;
            this.base_move_speed = 60.0f;
            // Underground the enemy uses only Cat12, moves at 60 instead of 25 and cannot be
            // targeted.
            this.collision_category_override = Category.Cat12;
            this.targetable = false;
            bm.GetCurrentBehavior().can_move = true;
        }

        /// <summary>
        /// Starts at zero, so the first dust puff fires on the first underground update once 0.2
        /// has passed since game time zero.
        /// </summary>
        private TimeSpan last_burrow_particle = TimeSpan.Zero;
        public override void Update(Runers.Utilities.RunersTime time)
        {
            base.Update(time);

            if (this.body != null)
            {
                if (!this.utm.enabled)
                {
                    // The crack particle fires on every underground update; the dust is throttled
                    // to once per 0.2 by comparing against last_burrow_particle.
                    this.screen_source.TriggerPEMParticle(this.particleBurrowCrack, MyPositionInPixels, visual_scale);

                    if (UberLibrary.uber_Misc.has_time_expired(0.2f, last_burrow_particle, time))
                    {
                        last_burrow_particle = time.gameTime;
                        this.screen_source.TriggerPEMParticle(this.particleBurrow, MyPositionInPixels, visual_scale);
                    }
                }
               
            }
        }

        public override void SeparationEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b)
        {

            // Compares for exact equality with Cat3 or Cat11. Removing the bullet's id from
            // recently_hit_by lets that same bullet hit again once it has separated.
            if (b.Body.CollisionCategories == Category.Cat3 ||
                b.Body.CollisionCategories == Category.Cat11)
            {
                this.recently_hit_by.Remove((b.Body.UserData as Bullet).unique_instance_id);
            }
        }
        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from piling up entries. Champions get four extra
            // entries on top of the base three.
            this.ClearDropTable();
            this.drop_table.AddEntry(2.0f, DropTable.DropRune, new RuneDropperData(1));
            this.drop_table.AddEntry(3.0f, DropTable.DropRune, new RuneDropperData(0));
            this.drop_table.AddEntry(7.0f, DropTable.DropHealthpack);

            if (is_champion)
            {
                this.drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
                this.drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData(0));
                this.drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(2));
                this.drop_table.AddEntry(5.0f, DropTable.DropHealthpack);
            }
        }
        
    }
}
