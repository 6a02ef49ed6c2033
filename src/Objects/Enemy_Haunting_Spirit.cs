/*
 * Makes a half-transparent spirit that seeks the nearest enemy passing IsValidChampion and, once
 * four seconds have passed since its content loaded, turns the first such enemy it touches into a
 * champion and then dies. LoadContent creates the body and attaches CollisionEventMelee to it.
 * LoadBehaviors points the single chase behavior at FindTarget, and FindTarget filters candidates
 * through IsValidTarget. Its contacts never produce a physical response, so it drifts through
 * other bodies.
 */
using System;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Runers.Framework;
using Krypton;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Krypton.Lights;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Enemy_Haunting_Spirit : Enemy
    {
        int behavior_Wander;

        int spell_0_HexBlast;
        int spell_1_Soul_Steal;

        /// <summary>
        /// Set when content loads, so the 4 second check below counts from the actual spawn.
        /// </summary>
        TimeSpan spawn_time = TimeSpan.Zero;

        public Enemy_Haunting_Spirit(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryHauntingSpiritName;
            unique_object_id = 76;

            base_move_speed = 19.0f;

            base_hp = 31;
            base_density = 1;

            body_size = 0.5f;

            xp = 10;

            entity_type = EntityType.Beast;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            spawn_time = screen_source.time.gameTime;

            particle_die = screen_source.RegisterPEMParticle("particles/enemies/light_elemental/light_elemental_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");
            s_die_volume = 0.55f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");
            s_hit_volume = 0.8f;

            // Each direction plays three frames from the same sheet with the same size arguments,
            // and only the second coordinate of its Points changes: 0 for down, 1 left, 2 right
            // and 3 up. All four use speed 0.07 and the Reverse loop behavior.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/mind_elemental", 16, 32, 5, 4, new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_left, 0.07f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/mind_elemental", 16, 32, 5, 4, new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.07f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/mind_elemental", 16, 32, 5, 4, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, 0.07f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/mind_elemental", 16, 32, 5, 4, new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, 0.07f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            // Applied once, after all four animations are registered, through the shared texture
            // manager rather than per animation.
            utm.SetOpacity(0.5f);

            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);

            // The body must exist before the collision handler can be attached to it on the next
            // line.
            CreateStandardBody();

            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            

            // Its light radius of 50 is five times the 10 used by the stationary enemies in this
            // group.
            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1, 1, ShadowType.Occluded, true, true);
        }

        /// <summary>
        /// Returning false from a Farseer OnCollision handler cancels the contact, so every touch
        /// passes through without a collision response, valid or not. Only the side effect of
        /// converting a champion matters.
        /// </summary>
        public override bool CollisionEventMelee(Fixture a, Fixture b, Contact c)
        {
            // The handler can still be reached when body is null; it bails out without converting
            // anything.
            if (body == null)
            {
                return false;
            }

            // Before the four seconds are up, contacts fall straight through to the false return.
            if (uber_Misc.has_time_expired(4, spawn_time, screen_source.time))
            {
                // Fixture b belongs to the other body. Walls, players and anything whose UserData
                // is not an Enemy yield null here and are ignored.
                Enemy b2 = (b.Body.UserData as Enemy);
                // Other haunting spirits are excluded, so two spirits meeting cannot promote one
                // another.
                if (b2 != null && b2.IsValidChampion() && !(b2 is Enemy_Haunting_Spirit))
                {
                    // The champion stats are applied before the flag is set; InitDropTable checks
                    // is_champion, so champion drops depend on it being set.
                    b2.ApplyChampionStats();
                    b2.is_champion = true;
                    awarded_xp = true; // this is so the level up effect doesn't spawn
                    // No killer is passed; the spirit removes itself once its single conversion is
                    // done.
                    Die(null);
                }
            }

            return false;
        }

        /// <summary>
        /// One behavior with a preferred distance of zero, so the spirit closes all the way onto
        /// its target, which is what lets the collision handler fire.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();

            bm.behaviors[behavior_Wander].title = "Chase";
            bm.behaviors[behavior_Wander].new_target_override_function = FindTarget;
            bm.behaviors[behavior_Wander].preferred_distance = 0;
            bm.behaviors[behavior_Wander].direction_check_every_step = true;
        }

        /// <summary>
        /// Returns null when the screen, its current room or the body is missing, which leaves the
        /// chase with no target. Otherwise it asks the room for the nearest Enemy-type updatable
        /// within 100 of the body, excluding this spirit and keeping only those IsValidTarget
        /// accepts.
        /// </summary>
        Updatable FindTarget(Behavior b)
        {
            if (screen_source == null || screen_source.current_room == null || body == null)
            {
                return null;
            }

            return screen_source.current_room.FindNearestUpdatable(body.Position, 100, this, true, IsValidTarget, UpdatableType.Enemy);
        }

        bool IsValidTarget(Updatable u)
        {
            // Candidates must be Entities whose Enemy view reports IsValidChampion, the same test
            // CollisionEventMelee applies before converting.
            return (u is Entity && (u as Enemy).IsValidChampion());
        }

        /// <summary>
        /// Left empty, so a champion spirit adds no behaviors beyond the chase.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
        }

        /// <summary>
        /// The table is cleared and refilled on each call, so the champion entries appear only if
        /// is_champion is already true when this runs. A champion gets both the base entries and
        /// the extra ones, for example two separate healthpack entries at 7 and 5.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(2.0f, DropTable.DropRune, new RuneDropperData(1));// 2% to drop a random powered beneficial
            drop_table.AddEntry(3.0f, DropTable.DropRune, new RuneDropperData(0));// 3% to drop a random beneficial
            drop_table.AddEntry(7.0f, DropTable.DropHealthpack); // 7% to drop a healthpack

            if(is_champion)
            {
                drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData( 0 )); // 10% to drop a random beneficial
                drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(2)); // 5% to drop a random prismatic
                drop_table.AddEntry(5.0f, DropTable.DropHealthpack); // 5% to drop a healthpack
            }
        }
    }
}
