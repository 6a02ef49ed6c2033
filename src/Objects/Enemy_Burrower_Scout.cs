/*
 * An enemy that alternates between standing above ground to cast Sandstorm and burrowing to travel
 * unseen. LoadBehaviors links two behaviors in a loop: Chase ends after a random time and hands
 * off to Burrow, and Burrow hands back to Chase once it comes within reach of its move-to point.
 * The behaviors' arriving callbacks, Unburrow and Burrow, stop the body and insert a transition
 * animation. Each animation's completion callback then swaps the collision handler, speed,
 * collision category, targetability and visibility. The state is never stored on its own:
 * utm.enabled being false is what Update reads as "burrowed" when it emits the digging particles.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects;
using Runers.Objects.Spells;
using Forms = System.Windows.Forms;

namespace Runers.Objects
{
    class Enemy_Burrower_Scout : Enemy
    {
        /// <summary>
        /// Game time of the last dust burst, used by Update to space those bursts at least 0.2
        /// seconds apart.
        /// </summary>
        private TimeSpan last_burrow_particle = TimeSpan.Zero;

        /// <summary>
        /// Animation indices returned by utm.RegisterAnimation; they stay -1 until LoadContent
        /// registers them.
        /// </summary>
        private int texture_burrow = -1;
        private int texture_unburrow = -1;

        /// <summary>
        /// Particle handles from RegisterPEMParticle. particleUnburrow is triggered on both
        /// transitions, while particleBurrow and particleBurrowCrack are used only by Update while
        /// burrowed.
        /// </summary>
        int particleBurrow;
        int particleUnburrow;
        int particleBurrowCrack;

        int behavior_Chase;
        int behavior_Burrow;

        /// <summary>
        /// Index returned by bm.AddSpell, used to let the Chase behavior cast Sandstorm.
        /// </summary>
        int spell_0_Spell_Sandstorm;

        /// <summary>
        /// Sets base stats only. Textures, sounds, the body and the collision handler come later,
        /// in LoadContent.
        /// </summary>
        public Enemy_Burrower_Scout(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Burrower Scout";
            unique_object_id = 62;

            base_move_speed = 25;
            base_hp = 12;
            base_density = 1;
            damage = 1;
            body_size = .5f;
            xp = 5;
            entity_type = EntityType.Bug;
        }

        /// <summary>
        /// Registers the assets, sets up the three animations, wires the callbacks and creates the
        /// body. The melee handler attached at the end is the one the burrow callbacks later swap
        /// out.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particleBurrow = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_dust");
            // The crack effect is registered at UnderObjects depth so it appears beneath other
            // objects while the scout travels underground.
            particleBurrowCrack = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_crack", ParticleDepth.UnderObjects);
            particleUnburrow = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");

            spells = new List<Spell>();

            s_hit_volume = .025f;
            s_attack_volume = .05f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");
            
            //TEXTURE SETTING and POINTS DEFINING
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/burrower/burrower_scout_temp", 32, 32, 4, 4, new Point[4] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(3, 0) });
            // The walking animation cycles frames 0-3 of row 0 on the 4x4 sheet.
            utm.SetSpeed(texture_down, .2f);
            // Index 0 is assumed to be texture_down, because it is the first animation registered.
            utm.animations[0].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Restart;

            // Burrowing plays row 1 in reverse (frames 3 to 0), and unburrowing plays the same row
            // forward, so one animation undoes the other.
            texture_burrow = utm.RegisterAnimation(screen_source.ScreenManager,"enemies/burrower/burrower_scout_temp", 32, 32, 4, 4, new Point[4] { new Point(3, 1), new Point(2, 1), new Point(1, 1), new Point(0, 1) });
            utm.SetSpeed(texture_burrow, .2f);

            texture_unburrow = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/burrower/burrower_scout_temp", 32, 32, 4, 4, new Point[4] { new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(3, 1) });
            utm.SetSpeed(texture_unburrow, .2f);

            utm.SetStandardAnimation(0);
            
            //CALBACKS
            on_hit_sound_function = OnHitSoundFunction1;
            update_direction_texture_function = UpdateDirectionTextureFunction1D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The body has to exist before a handler can be attached to body.OnCollision.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
        }

        /// <summary>
        /// Builds the Chase-to-Burrow loop. Each behavior names the other as its successor, and
        /// each has a transition as its arriving callback.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Chase = bm.AddBehavior();
            behavior_Burrow = bm.AddBehavior();

            bm.spells_defined_per_behavior = false;

            spell_0_Spell_Sandstorm = bm.AddSpell(new Spell_Sandstorm(this, false, -1), 1, 0, -1, -1, 0, 1);

            bm.behaviors[behavior_Chase].title = "Chase";
            // Chase may cast Sandstorm but cannot move, so while above ground the scout stands
            // still and casts.
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Spell_Sandstorm);
            bm.behaviors[behavior_Chase].can_move = false;

            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20;

            bm.behaviors[behavior_Chase].look_at_target = false;
            bm.behaviors[behavior_Chase].direction_check_cooldown = .2f;

            bm.behaviors[behavior_Chase].next_behavior = behavior_Burrow;
            // This is the first Chase duration only. UnborrowTextureCallback rolls a new one each
            // time the scout surfaces.
            int time_to_end = Globals.RandomIntBetween(4, 12);
            bm.behaviors[behavior_Chase].ends_at_time = time_to_end;
            bm.behaviors[behavior_Chase].arriving_callback = Unburrow;

            bm.behaviors[behavior_Burrow].title = "Burrow";
            bm.behaviors[behavior_Burrow].find_direction_every_step = true;
            bm.behaviors[behavior_Burrow].moves_regarding_target = false;
            bm.behaviors[behavior_Burrow].new_target_closest_hostile = true;
            bm.behaviors[behavior_Burrow].new_target_random_point = true;
            bm.behaviors[behavior_Burrow].look_at_target = false;
            // No casting while burrowed; the only attack above ground is Sandstorm from Chase.
            bm.behaviors[behavior_Burrow].can_shoot = false;
            bm.behaviors[behavior_Burrow].target_check_cooldown = 2;
            bm.behaviors[behavior_Burrow].direction_check_cooldown = .4f;
            // Once the scout is within 0.4 of its chosen point, Burrow gives way to Chase.
            bm.behaviors[behavior_Burrow].move_to_point_distance_to_trigger = .4f;
            bm.behaviors[behavior_Burrow].move_to_point_reached_next_behavior = behavior_Chase;
            bm.behaviors[behavior_Burrow].arriving_callback = Burrow;
        }

        public override void LoadChampionBehaviors()
        {
        }

        /// <summary>
        /// Resetting the dynamics clears momentum left over from fast underground travel. The
        /// animation manager is switched back on here because burrowing disabled it, which hides
        /// the sprite.
        /// </summary>
        private void Unburrow(Utilities.Behavior b = null)
        {
            body.ResetDynamics();

            //Unborrow 
            utm.InsertAnimation(texture_unburrow, UnborrowTextureCallback, 3);
            utm.enabled = true;
        }

        /// <summary>
        /// Runs when the unburrow animation finishes and restores every field that
        /// BurrowTextureCallback changed.
        /// </summary>
        private void UnborrowTextureCallback()
        {
            // Each surfacing gets a fresh random Chase duration between the given bounds, so the
            // time spent above ground varies from one cycle to the next.
            int time_to_end = Globals.RandomIntBetween(4, 12);
            bm.behaviors[behavior_Chase].ends_at_time = time_to_end;

            //UnBurrow
            utm.enabled = true;
            hp_bar_enabled = true;
            screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);

            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            // The walls-only handler from burrowing is swapped back for a single melee handler.
            body.OnCollision -= CollisionEventWallsOnly;
            // Removing CollisionEventMelee before adding it keeps exactly one subscription even if
            // this runs twice. In C#, removing a handler that is not subscribed does nothing.
            body.OnCollision -= CollisionEventMelee;
            body.OnCollision += CollisionEventMelee;

            // Back to the surface speed set in the constructor, down from 60 while burrowed.
            base_move_speed = 25;
            collision_category_override = Category.All;
            // A second reset clears any motion gained during the animation, just before the scout
            // becomes targetable again.
            body.ResetDynamics();
            targetable = true;
        }

        /// <summary>
        /// Starts the dig-in. Movement is frozen until BurrowTextureCallback re-enables it, so the
        /// scout does not slide while the animation plays.
        /// </summary>
        private void Burrow(Utilities.Behavior b = null)
        {
            //Stop Body
            body.ResetDynamics();

            //Burrow
            utm.InsertAnimation(texture_burrow, BurrowTextureCallback, 3);
            bm.GetCurrentBehavior().can_move = false;
        }

        /// <summary>
        /// Runs when the burrow animation finishes and switches the scout into its hidden,
        /// fast-moving, non-attacking state.
        /// </summary>
        private void BurrowTextureCallback()
        {
            int time_to_end = Globals.RandomIntBetween(4, 12);
            // Burrow can therefore end either on this random timer or on reaching its move-to
            // point, whichever comes first.
            bm.behaviors[behavior_Burrow].ends_at_time = time_to_end;

            //Burrow
            utm.enabled = false;
            hp_bar_enabled = false;
            screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);

            //NO Attack disable collision of main body
            collision_attack_sound_function = null;
            collision_attack_funtion = null;
            // This handler replaces CollisionEventMelee while burrowed.
            body.OnCollision -= CollisionEventMelee;
            // The same remove-then-add guard as in UnborrowTextureCallback, so only one walls
            // handler is ever attached.
            body.OnCollision -= CollisionEventWallsOnly;
            body.OnCollision += CollisionEventWallsOnly;
            // Burrowed travel is 60 against 25 on the surface, more than twice as fast.
            base_move_speed = 60;
            collision_category_override = Category.Cat12;
            targetable = false;

            // can_move is turned back on only now that the animation is done, undoing the freeze
            // set in Burrow.
            bm.GetCurrentBehavior().can_move = true;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The crack particle fires on every frame while burrowed. The dust burst is
            // rate-limited to once per 0.2 seconds, which with frames about 0.017 s apart comes to
            // roughly one burst every 12 frames.
            if (utm.enabled == false)
            {
                screen_source.TriggerPEMParticle(particleBurrowCrack, MyPositionInPixels, visual_scale);
                if (uber_Misc.has_time_expired(.2f, last_burrow_particle, time))
                {
                    last_burrow_particle = time.gameTime;
                    screen_source.TriggerPEMParticle(particleBurrow, MyPositionInPixels, visual_scale);
                }
            }
        }

        /// <summary>
        /// When a fixture in Cat3 or Cat11 separates, that bullet's instance id is dropped from
        /// recently_hit_by. The body's UserData is cast to Bullet, so bodies in those categories
        /// must carry a Bullet there.
        /// </summary>
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }
        /// <summary>
        /// Clears the table before adding entries, so calling this again does not stack duplicates.
        /// Champions get extra entries on top of the normal ones.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));//blue
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));//gold
            drop_table.AddEntry(7, DropTable.DropHealthpack);

            if (is_champion == true)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));//gold
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));//red
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
