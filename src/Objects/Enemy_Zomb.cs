/*
 * An undead enemy that switches between walking above ground and moving hidden underground. The
 * constructor sets base stats. LoadContent registers effects, sounds and directional animations,
 * builds the physics body and attaches the melee collision handler. LoadBehaviors links a Chase
 * behavior and a Burrow behavior, whose arriving callbacks call Unburrow and Burrow. Surfacing
 * waits for a four-frame animation, whose completion callback restores melee contact, targeting,
 * the hp bar and speed 12. Burrowing takes effect at once: it hides the sprite, keeps only wall
 * collisions, removes targeting and raises speed to 60.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Krypton;
using Krypton.Lights;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Framework;

namespace Runers.Objects
{
    class Enemy_Zomb : Enemy
    {
        /// <summary>
        /// Animation handle for the four-frame surfacing clip. Unburrow queues it with
        /// UnborrowTextureCallback attached.
        /// </summary>
        int anim_unburrow;

        /// <summary>
        /// Indices returned by bm.AddBehavior. They are used to configure each behavior and to name
        /// the behavior that follows it.
        /// </summary>
        int behavior_Chase;
        int behavior_Burrow;

        /// <summary>
        /// Particle handle triggered at the enemy's position both when it surfaces and when it
        /// burrows.
        /// </summary>
        public int particleUnburrow;
        
        public Enemy_Zomb(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryZombName;

            unique_object_id = 134;

            // Starting speed only; surfacing overwrites it with 12 and burrowing with 60.
            base_move_speed = 15;
            base_hp = 10;

            base_density = 1.0f;

            damage = 1.0f;

            body_size = 0.4f;

            soul_absorption_enabled = false;

            entity_type = Utilities.Enums.EntityType.Undead;
        }


        #region content stuff
        public override void LoadContent()
        {
            // The base content runs first, so the assignments below override whatever the base
            // class loads.
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particleUnburrow = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");

            //Sound Stuff
            s_hit_volume = 0.075f;
            s_attack_volume = 0.05f;
            s_die_volume = 0.06f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_die3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_attack1");

            //Textures
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(0, 2), new Microsoft.Xna.Framework.Point(1, 2), new Microsoft.Xna.Framework.Point(2, 2));
            // Each walk direction uses three frames from one sheet row, with the second coordinate
            // fixed: 2 for left, 4 for up, 1 for down, 3 for right. Every walk clip gets speed
            // 0.55, Reverse looping and the movement multiplier.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(0, 4), new Microsoft.Xna.Framework.Point(1, 4), new Microsoft.Xna.Framework.Point(2, 4));
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(0, 1), new Microsoft.Xna.Framework.Point(1, 1), new Microsoft.Xna.Framework.Point(2, 1));
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(0, 3), new Microsoft.Xna.Framework.Point(1, 3), new Microsoft.Xna.Framework.Point(2, 3));
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // The cast clips use rows 8, 7, 5 and 6. They get no SetSpeed call, so they keep the
            // speed RegisterAnimation gives them.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(0, 8), new Microsoft.Xna.Framework.Point(1, 8), new Microsoft.Xna.Framework.Point(2, 8));
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(0, 7), new Microsoft.Xna.Framework.Point(1, 7), new Microsoft.Xna.Framework.Point(2, 7));
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(0, 5), new Microsoft.Xna.Framework.Point(1, 5), new Microsoft.Xna.Framework.Point(2, 5));
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(0, 6), new Microsoft.Xna.Framework.Point(1, 6), new Microsoft.Xna.Framework.Point(2, 6));
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(1, 9));
            // Each hurt pose is a single frame from row 9: column 1 for left, 3 for up, 0 for down
            // and 2 for right. Each gets a pause of 10.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(3, 9));
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(0, 9));
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(2, 9));
            utm.SetPause(texture_hurt_right, 10);

            anim_unburrow = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18), new Microsoft.Xna.Framework.Point(0, 10), new Microsoft.Xna.Framework.Point(1, 10), new Microsoft.Xna.Framework.Point(2, 10), new Microsoft.Xna.Framework.Point(3, 10));
            // 200f * 0.001f gives a speed of 0.2, much lower than the 0.55 the walk clips use.
            utm.SetSpeed(anim_unburrow, 200f * 0.001f);

            // The down-facing walk clip is the default animation.
            utm.SetStandardAnimation(texture_down);

            //Delegates
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);

            // BurrowTextureCallback nulls both collision-attack delegates and
            // UnborrowTextureCallback sets them again, so the values here only apply until the
            // first burrow.
            collision_attack_sound_function = new CollisionAttackSoundFunction(CollisionAttackSoundFunction1);
            collision_attack_funtion = new CollisionAttackFunction(CollisionAttackFunctionStandard);

            // The body must exist before the OnCollision subscription below, which dereferences
            // it.
            CreateStandardBody();

            // The melee handler starts attached. Burrowing swaps it for CollisionEventWallsOnly
            // and surfacing swaps it back.
            body.OnCollision += CollisionEventMelee;

            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.Green, 1f, 1f, ShadowType.Illuminated, true, true);

            // The spell is built with this enemy as its owner. With CastOnSelfPosition it is cast
            // where the enemy dies.
            on_death_spells.Add(new Spells.Spell_PoisonCataclysm(this, true));

            death_function = DeathFunction.CastOnSelfPosition;
        }
        #endregion

        #region Behavior Stuff
        /// <summary>
        /// Each call replaces bm with a new manager, so behaviors set up earlier are discarded
        /// instead of added to.
        /// </summary>
        public override void LoadBehaviors()
        {
            //Init behavior manager
            bm = new Utilities.BehaviorManager();

            //Load the chase and attack behaviors
            behavior_Chase = bm.AddBehavior();
            behavior_Burrow = bm.AddBehavior();

            // Chase zigzags by 20 degrees, checks direction and target every 0.1 s and names
            // itself as its next behavior. Its arriving callback surfaces the enemy.
            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20;
            bm.behaviors[behavior_Chase].look_at_target = false;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Chase].target_check_cooldown = 0.1f;
            bm.behaviors[behavior_Chase].next_behavior = behavior_Chase;
            bm.behaviors[behavior_Chase].arriving_callback = new BehaviorCallback(Unburrow);

            // Burrow recomputes its direction every step and checks only every 0.5 s. Coming
            // within 0.4 of its move-to point hands control to Chase, so a burrow run ends by
            // surfacing. The behavior also carries an end time of 10.
            bm.behaviors[behavior_Burrow].title = "Burrow";
            bm.behaviors[behavior_Burrow].look_at_target = false;
            bm.behaviors[behavior_Burrow].find_direction_every_step = true;
            bm.behaviors[behavior_Burrow].direction_check_cooldown = 0.5f;
            bm.behaviors[behavior_Burrow].target_check_cooldown = 0.5f;
            bm.behaviors[behavior_Burrow].move_to_point_distance_to_trigger = 0.4f;
            bm.behaviors[behavior_Burrow].move_to_point_reached_next_behavior = behavior_Chase;
            bm.behaviors[behavior_Burrow].arriving_callback = new BehaviorCallback(Burrow);
            bm.behaviors[behavior_Burrow].ends_at_time = 10.0f;
        }

        //Begin Chasing anim reached
        private void Unburrow(Utilities.Behavior b)
        {
            // Stops the body, queues the surfacing clip and turns the sprite back on, since
            // BurrowTextureCallback disables it. It also freezes b. Movement resumes only when the
            // clip's callback sets can_move again.
            body.ResetDynamics();
            utm.InsertAnimation(anim_unburrow, UnborrowTextureCallback);
            utm.enabled = true;
            b.can_move = false;
        }

        /// <summary>
        /// Completion callback for the surfacing clip; it puts the enemy back into its normal
        /// attacking state.
        /// </summary>
        private void UnborrowTextureCallback()
        {
            //Turn hp bar on
            hp_bar_enabled = true;
            screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);
            collision_attack_sound_function = new CollisionAttackSoundFunction(CollisionAttackSoundFunction1);
            collision_attack_funtion = new CollisionAttackFunction(CollisionAttackFunctionStandard);
            // Swaps the walls-only handler added when burrowing for a single melee handler, so
            // repeated surfacing leaves exactly one melee handler attached.
            body.OnCollision -= CollisionEventWallsOnly;
            body.OnCollision -= CollisionEventMelee;
            body.OnCollision += CollisionEventMelee;
            // The surfaced speed of 12 is lower than the constructor's 15, so the first surfacing
            // slows the enemy.
            base_move_speed = 12.0f;
            // Category.All lets the body collide with everything again after the Cat12 restriction
            // set while burrowed.
            collision_category_override = Category.All;
            targetable = true;

            // This unfreezes the behavior that is current when the clip finishes, which is not
            // necessarily the one Unburrow froze.
            bm.GetCurrentBehavior().can_move = true;
        }

        /// <summary>
        /// Unlike surfacing, burrowing has no animation. It stops the body and applies the
        /// underground state at once.
        /// </summary>
        private void Burrow(Utilities.Behavior b)
        {
            body.ResetDynamics();
            BurrowTextureCallback();
        }

        /// <summary>
        /// Sets the underground state. With utm disabled and the hp bar off, the enemy is not
        /// shown. With the attack delegates null and only the walls handler attached, it cannot
        /// hurt on contact.
        /// </summary>
        public void BurrowTextureCallback()
        {
            utm.enabled = false;
            hp_bar_enabled = false;
            screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);
            collision_attack_sound_function = null;
            collision_attack_funtion = null;
            // Removing a delegate that is not subscribed does nothing in C#. Removing both
            // handlers and then adding one keeps a single CollisionEventWallsOnly handler however
            // often Burrow runs.
            body.OnCollision -= CollisionEventMelee;
            body.OnCollision -= CollisionEventWallsOnly;
            body.OnCollision += CollisionEventWallsOnly;
            // 48 * 1.25 = 60, five times the surfaced speed of 12.
            base_move_speed = 48.0f * 1.25f;
            // Restricting the body to Cat12 limits what it touches while underground; Unburrow
            // resets this to All.
            collision_category_override = Category.Cat12;
            targetable = false;

            // The body was stopped but its movement was never frozen here. The flag is set anyway
            // so the current behavior can steer.
            bm.GetCurrentBehavior().can_move = true;
        }
        #endregion

        #region Drop Table Stuff
        public override void InitDropTable()
        {
            // Clearing first means repeated calls, for example after is_champion changes, rebuild
            // the table instead of adding duplicate entries.
            ClearDropTable();

            drop_table.AddEntry(2, DropTable.DropRune, new Utilities.RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new Utilities.RuneDropperData(0)); //Health charm
            drop_table.AddEntry(7, DropTable.DropHealthpack);
            // Champion entries are added to the three base entries; they do not replace them.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2); //50% to drop second rune
                drop_table.AddEntry(10, DropTable.DropRune, new Utilities.RuneDropperData(0)); //Health charm
                drop_table.AddEntry(5, DropTable.DropRune, new Utilities.RuneDropperData(2)); //Energy charm
                drop_table.AddEntry(5, DropTable.DropHealthpack); //Healthpack
            }
        }
        #endregion
    }
}
