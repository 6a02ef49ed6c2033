using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    /// <summary>
    /// A melee bug that alternates between hugging walls clockwise and charging. It plays footstep
    /// sounds when it is close to the camera.
    /// </summary>
    class Enemy_Dark_Crawler : Enemy
    {
        //define behaviors and spells
        private int behavior_Hug_Clock;
        /// <summary>
        /// Hug Clock and Chase hand over to each other through next_behavior, so the enemy cycles
        /// between the two.
        /// </summary>
        private int behavior_Chase;
        private int spell_0_Spell_UnholyDevil;
        /// <summary>
        /// This starts at -1 and is set in LoadContent. Update uses it only once body exists, which
        /// is after LoadContent.
        /// </summary>
        private int s_walk = -1;
        /// <summary>
        /// The constructor seeds this with a random 0 to 0.09 second shift, so crawlers spawned
        /// together step slightly out of phase.
        /// </summary>
        private TimeSpan last_sound_time = TimeSpan.Zero;

        public Enemy_Dark_Crawler(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Dark Crawler";
            unique_object_id = 59; //-->this is the enemy's hard coded ID. Make sure to add it if you create an enemy (for the level renderer)
            base_move_speed = 40;
            base_hp = 24;
            base_density = 1.66f;
            damage = 1;
            body_size = 0.4f;
            xp = 5;
            entity_type = Enums.EntityType.Bug;
            // The shift is no more than one 0.09 second step interval, so nearby crawlers stay
            // close but do not play the same footstep at the same moment.
            this.last_sound_time = screen_source.time.gameTime + TimeSpan.FromSeconds(Globals.RandomFloat(0.09f)); //keeps them relatively in sync
        }

        //------------------------------------
        //Load only content used when this object is loaded, not globally loaded
        //------------------------------------
        #region Loading Content
        public override void LoadContent()
        {
            //base load content
            base.LoadContent();

            //Particle
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // The spells list is replaced with a new empty list after base.LoadContent has run.
            spells = new List<Spell>();

            //Sound, Volumes
            s_walk = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_walk");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_die1");
            s_die_volume = 0.7f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            // All three hit slots load the same file, so OnHitSoundFunction3 always plays that one
            // sound.
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit_volume = 0.7f;

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_attack");
            s_attack_volume = 0.7f;

            //Animations
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 3, 8, new Point[] {
                new Point(0,0), new Point(1,0), new Point(2,0) });
            // use_movement_multiplier ties the frame rate to movement speed. Reverse looping makes
            // the three-frame cycle go back and forth.
            utm.SetSpeed(texture_down, 0.85f);
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_down].use_movement_multiplier = true;

            // Sheet rows go clockwise from down: 0 down, 1 down-right, 2 right, 3 up-right, 4 up,
            // 5 up-left, 6 left, 7 down-left.
            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[] {
                new Point(0,7), new Point(1,7), new Point(2,7) });
            utm.SetSpeed(texture_downleft, 0.85f);
            utm.SetLoopBehavior(texture_downleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downleft].use_movement_multiplier = true;

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[] {
                new Point(0,6), new Point(1,6), new Point(2,6) });
            utm.SetSpeed(texture_left, 0.85f);
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[] {
                new Point(0,5), new Point(1,5), new Point(2,5) });
            utm.SetSpeed(texture_upleft, 0.85f);
            utm.SetLoopBehavior(texture_upleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upleft].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[] {
                new Point(0,4), new Point(1,4), new Point(2,4) });
            utm.SetSpeed(texture_up, 0.85f);
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[] {
                new Point(0,3), new Point(1,3), new Point(2,3) });
            utm.SetSpeed(texture_upright, 0.85f);
            utm.SetLoopBehavior(texture_upright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upright].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[] {
                new Point(0,2), new Point(1,2), new Point(2,2) });
            utm.SetSpeed(texture_right, 0.85f);
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[] {
                new Point(0,1), new Point(1,1), new Point(2,1) });
            utm.SetSpeed(texture_downright, 0.85f);
            utm.SetLoopBehavior(texture_downright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downright].use_movement_multiplier = true;


            //Set standard animation, and method pointers
            utm.SetStandardAnimation(0); //(default animation)

            on_hit_sound_function = OnHitSoundFunction3; //(call this on hit)
            die_sound_function = DieSoundFunction1;
            update_direction_texture_function = UpdateDirectionTextureFunction8D;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            // Contact hits use the standard attack function, with the attack sound registered
            // above.
            collision_attack_funtion = CollisionAttackFunctionStandard;

            CreateStandardBody();

            // These handlers are attached after CreateStandardBody, which is what creates body.
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            body.OnSeparation += new OnSeparationEventHandler(SeparationEvent);
        }

        #endregion

        //------------------------------------
        //Load only behaviors and spells
        //------------------------------------
        #region Load Behaviors and Spells
        public override void LoadBehaviors()
        {
            //create the behavior and spell manager
            bm = new BehaviorManager(); //(holds all behavior and spells)

            // Hug Clock is added first, and each behaviour names the other as next_behavior to
            // form the loop.
            behavior_Hug_Clock = bm.AddBehavior(); //cycle it through these two behaviors
            behavior_Chase = bm.AddBehavior(); //chase target, spell cast type

            // The first use time is 0, so the spell is available at once and then every second
            // after that.
            spell_0_Spell_UnholyDevil = bm.AddSpell( //(adds a spell to the manager)
                new Spell_UnholyDevil(this, false, -1),  //(actual spell)
                1f, //(repeated use time)
                0f, //(first use time)
                -1f, //(no cost)
                -1f, //(any behavior can call this)
                0f, //(this check all the time)
                1f, //(range)
                null);

            //IMPORTANT
            //Behaviors called inside each behavior do not have to be called in the right order, however this is in case you
            //add more behaviors at a later date, you can assume they are having their start point here as intended

            //NOTE:
            //-The target of the behavior always defaults to the player - this is just how it is for now

            //Hug Clock
            bm.behaviors[behavior_Hug_Clock].title = "Hug Clock"; //(optional)

            // The wall hug ends at 12 seconds, or once the target is inside the maximum distance
            // of 4. It then hands over to Chase.
            bm.behaviors[behavior_Hug_Clock].maximum_distance = 4;
            bm.behaviors[behavior_Hug_Clock].hugs_walls_destructibles = true; //hug anything the behavior sees as a wall, or destructible
            bm.behaviors[behavior_Hug_Clock].hugs_walls_clockwise = true; //go clockwise
            bm.behaviors[behavior_Hug_Clock].look_at_target = false;
            // The short 0.1 second direction check keeps the crawler tracking wall edges closely.
            bm.behaviors[behavior_Hug_Clock].direction_check_cooldown = 0.1f;

            bm.behaviors[behavior_Hug_Clock].next_behavior = behavior_Chase;
            bm.behaviors[behavior_Hug_Clock].ends_at_time = 12f; //go this far into the loop then end loop and change behavior
            bm.behaviors[behavior_Hug_Clock].ends_if_inside_range_bound = true; //ends if maximum_distance is reached, and resets by going into maximum position

            //take the action 'behavior_Chase' - the behavior telling it to spell cast will be in the 'spells' section
            bm.behaviors[behavior_Chase].title = "Chase";

            // The 10 second direction check means the charge rarely changes course. It normally
            // ends at the first contact with a Cat1 or Cat9 body.
            bm.behaviors[behavior_Chase].direction_check_cooldown = 10f;
            bm.behaviors[behavior_Chase].next_behavior = behavior_Hug_Clock;
            bm.behaviors[behavior_Chase].look_at_target = false; //when he hits it, look at target
            bm.behaviors[behavior_Chase].ends_at_collision = true; //end at first object hit
            // Only contacts in these two categories end the chase. Anything else it touches is
            // ignored.
            bm.behaviors[behavior_Chase].collision_end_categories = new List<Category>(){ //and add this category to it
                Category.Cat1, 
                Category.Cat9
            };
        }

        /// <summary>
        /// This is left empty, so champion crawlers differ only in their drop table.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            //-- Behaviors that this enemy has only if it is a champion
        }

        /// <summary>
        /// Base update runs first so the behaviours and body are advanced before the footstep
        /// check.
        /// </summary>
        public override void Update(RunersTime time)
        {
            //update the behaviors
            base.Update(time);

            // The body is null-checked because Update can run before the body exists or after it
            // is gone.
            if (body != null)
            {
                // Steps play only within 30 units of the camera, so distant crawlers cost no sound
                // calls.
                if (this.DistanceToCamera() < 30f)
                {
                    // This allows at most one footstep per 0.09 seconds. Resetting the timer to
                    // now keeps the interval steady.
                    if (uber_Misc.has_time_expired(0.09f, this.last_sound_time, time))
                    {
                        this.last_sound_time = time.gameTime;
                        // The sound plays at the body position with a quiet volume of 0.15,
                        // because it repeats very often.
                        this.screen_source.PlaySEMSoundEffect(this.body.Position, this.s_walk, 0.15f, 1);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Base drop weights are low here. Champions add a combiner entry at 50 and more rune and
        /// healthpack entries.
        /// </summary>
        public override void InitDropTable() //(override this method to add drops)
        {
            // The table is cleared first so that calling this again does not stack duplicate
            // entries.
            ClearDropTable(); //(wipes the table, --REQUIRED--)

            //sample code -> adding drop items
            drop_table.AddEntry(2f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7f, DropTable.DropHealthpack);

            if (is_champion)
            {
                drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
