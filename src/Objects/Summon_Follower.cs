/*
 * A summoned creature that trails its caster: it cannot be targeted, ignores forces and debuffs,
 * counts as a Player updatable and sits in collision category 5. LoadContent picks one of three
 * looks by follower_type. Each look builds the body and then a two-step behavior loop: a Move
 * phase heads to a random point near the owner, and a Wait phase holds still, each handing off to
 * the other. Update pulls the follower back when it strays more than 20 units, speeds it up as the
 * distance grows, and kills it once the owner or the owner's body is gone.
 */
using System;
using System.Linq;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

using UberLibrary;
using static UberLibrary.uber_Texture;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Summon_Follower : Enemy
    {
        /// <summary>
        /// The caster being followed; Update kills the follower when this field or its body is
        /// null.
        /// </summary>
        public Player owner;
        /// <summary>
        /// Chooses the variant in LoadContent, where 0, 1 and 2 map to the three LoadContent
        /// methods; any other value gets only the base content, with no body or behaviors.
        /// </summary>
        int type;
        /// <summary>
        /// A particle handle where -1 means none. Only the wisp variant registers one, and Update
        /// emits it every frame once it is 0 or more.
        /// </summary>
        int particle_alive = -1;

        /// <summary>
        /// Indices returned by bm.AddBehavior in LoadFollowBehavior; they are meaningful only after
        /// that call.
        /// </summary>
        int behavior_move;
        int behavior_wait;

        public Summon_Follower(PhysicsGameScreen source, Player caster, int follower_type, int unique_id_override)
            : base(source, unique_id_override)
        {
            owner = caster;
            name = "";
            unique_object_id = 196;

            base_move_speed = 20f;
            base_hp = 10f;
            base_density = 1f;
            updatable_type = Utilities.UpdatableType.Player;

            body_size = 0.3f;

            type = follower_type;

            targetable = false;
            immune_to_forces = true;
            debuff_immune = true;

            // CollisionEvent below decides which contacts this category keeps.
            collision_category_override = Category.Cat5;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // Each variant method calls CreateStandardBody and LoadFollowBehavior itself, so
            // content must be loaded before Update can move the follower.
            if (type == 0)
            {
                LoadContentRat();
            }
            else if (type == 1)
            {
                LoadContentBurrower();
            }
            else if (type == 2)
            {
                LoadContentWisp();
            }
        }

        public void LoadContentRat()
        {
            // Registers four walking animations from one sheet, one sheet row per direction. Each
            // cycles columns 0, 1, 2, 1 with Reverse looping and speeds up with movement.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown",
 32, 32, 4, 4, new Point[]{
                     new Point(0, 3),
                     new Point(1, 3),
                     new Point(2, 3),
                     new Point(1, 3)
                 });
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_left, LoopBahvior.Reverse);
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown",
                32, 32, 4, 4, new Point[]{
                     new Point(0, 1),
                     new Point(1, 1),
                     new Point(2, 1),
                     new Point(1, 1)
                 });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_up, LoopBahvior.Reverse);
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown",
                32, 32, 4, 4, new Point[]{
                     new Point(0, 0),
                     new Point(1, 0),
                     new Point(2, 0),
                     new Point(1, 0)
                 });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_down, LoopBahvior.Reverse);
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown",
                32, 32, 4, 4, new Point[]{
                     new Point(0, 2),
                     new Point(1, 2),
                     new Point(2, 2),
                     new Point(1, 2)
                 });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_right, LoopBahvior.Reverse);

            utm.SetStandardAnimation(texture_down);
            utm.SetScaleAll(0.75f);
            // The 4D direction function chooses among the four animations registered above.
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);

            name = GameText.BeastiaryLibraryRatName;

            CreateStandardBody();
            LoadFollowBehavior();
            CleanLight();
        }

        public void LoadContentBurrower()
        {
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/burrower/burrower",
 32, 32, 4, 4, new Point[]{
                     new Point(0, 0),
                     new Point(1, 0),
                     new Point(2, 0),
                     new Point(3, 0)
                 });
            utm.SetSpeed(texture_down, .2f);

            utm.animations[0].animation_loop_behavior = LoopBahvior.Restart;

            utm.SetStandardAnimation(0);
            utm.SetScaleAll(0.75f);
            // Only one animation is registered for this variant, so the 1D direction function is
            // used instead of the 4D one.
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction1D);

            name = GameText.BeastiaryLibraryBurrowerName;

            CreateStandardBody();
            LoadFollowBehavior();
            CleanLight();
            // These timings must come after LoadFollowBehavior, which rebuilds bm with defaults of
            // 1.0 and 0.5; set any earlier, they would be overwritten.
            bm.behaviors[behavior_move].ends_at_time = 0.23f;
            bm.behaviors[behavior_wait].ends_at_time = 0.09f;
        }

        public void LoadContentWisp()
        {
            // This variant registers no animations; its visual is this particle, emitted at the
            // body position on every Update.
            particle_alive = screen_source.RegisterPEMParticle("particles/non_spell_xml/summon_lightspirit");

            name = GameText.EnemyMagicWispName;

            CreateStandardBody();
            LoadFollowBehavior();
            CleanLight();
            bm.behaviors[behavior_move].ends_at_time = 0.5f;
            bm.behaviors[behavior_wait].ends_at_time = 0.25f;
        }

        /// <summary>
        /// Creates a fresh BehaviorManager, discarding any earlier behaviors. Move looks at its
        /// target, ends at 1.0 and hands off to Wait. Wait can neither move nor shoot, ends at 0.5
        /// and hands back to Move, so the two alternate without end.
        /// </summary>
        void LoadFollowBehavior()
        {
            bm = new BehaviorManager();

            behavior_move = bm.AddBehavior();
            behavior_wait = bm.AddBehavior();

            bm.behaviors[behavior_move].title = "Move";
            bm.behaviors[behavior_move].new_target_closest_hostile = false;

            bm.behaviors[behavior_move].look_at_target = true;
            bm.behaviors[behavior_move].ends_at_time = 1.0f;
            bm.behaviors[behavior_move].arriving_callback = ArriveMove;

            bm.behaviors[behavior_move].next_behavior = behavior_wait;


            bm.behaviors[behavior_wait].title = "Wait";
            bm.behaviors[behavior_wait].can_move = false;
            bm.behaviors[behavior_wait].can_shoot = false;
            bm.behaviors[behavior_wait].ends_at_time = 0.5f;

            bm.behaviors[behavior_wait].next_behavior = behavior_move;
        }

        /// <summary>
        /// Picks a new destination within radius 3 of the owner's body or last position, makes the
        /// owner the target and resets first_time. When the owner or its body is null, it does
        /// nothing and the previous destination stays.
        /// </summary>
        void ArriveMove(Behavior b)
        {
            if (!(owner == null) && !(owner.body == null))
            {
                b.first_time = true;
                b.move_to_point = uber_Misc.RandomPointInCircle(owner.BodyOrLastPosition, 3);
                b.target = owner;
            }
        }

        /// <summary>
        /// Keeps a contact only when the other body's category exactly equals All, Cat1, Cat9 or
        /// Cat13. Because equality is tested, a combined value such as Cat1|Cat9 is rejected.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat1 ||
                b.Body.CollisionCategories == Category.Cat9 || b.Body.CollisionCategories == Category.Cat13)
            {
                return true;
            }

            return false;
        }

        public override void Die(Hittable killer = null)
        {
            base.Die(killer);
        }

        public override void Update(RunersTime time)
        {
            // base.Update runs first, so remove_me and body reflect this frame's state before the
            // follow logic reads them.
            base.Update(time);

            if (!remove_me)
            {
                if (!(body == null))
                {
                    if (owner != null && !(owner.body == null))
                    {
                        float dist = Vector2.Distance(body.Position, owner.body.Position);
                        // Beyond 20 units the follower is moved to a random point within 4 of the
                        // owner. Between 3 and 20 the speed multiplier is Lerp(1, 8, (dist-3)/30);
                        // dist 18 gives 1 + 7*0.5 = 4.5, and the top is about 4.97 at 20. At 3 or
                        // less the multiplier keeps its last value.
                        if (dist > 20)
                        {
                            body.Position = uber_Misc.RandomPointInCircle(owner.BodyOrLastPosition, 4f);
                        }
                        else if (dist > 3)
                        {
                            base_move_speed_multiplier = MathHelper.Lerp(1f, 8f, (dist - 3f) / 30f);
                        }

                        if (particle_alive >= 0)
                        {
                            screen_source.TriggerPEMParticle(particle_alive, MyPositionInPixels);
                        }
                    }
                    else
                    {
                        // Losing the owner or its body kills the follower.
                        Die();
                    }
                }
            }
        }
    }
}
