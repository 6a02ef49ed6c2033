/*
 * Defines a wisp companion spawned for a Player caster. It reuses the rat sprite sheet and sounds,
 * appears just beside its owner, and marks itself with updatable_type Player and collision
 * category Cat2. Its behavior manager cycles between two states, wandering in random directions
 * and then moving relative to the closest Player, with each state handing off to the other.
 * CollisionEvent passes contacts to that manager only for a fixed set of collision categories.
 * owner must be assigned before LoadContent, because the body is placed relative to the owner's
 * body there.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;

namespace Runers.Objects
{
    /// <summary>
    /// Magic wisps which clear helps move the spheres to a row and move their targets back.
    /// </summary>
    class Magic_Wrangler_Wisp : Enemy
    {
        #region Fields
        /// <summary>
        /// The Player this wisp belongs to; LoadContent reads owner.body.Position, so owner and its
        /// body must exist by then.
        /// </summary>
        public Player owner;
        #endregion
        #region Constructor
        /// <summary>
        /// Constructs a new Magic Wisp.
        /// </summary>
        /// <param name="source">Physics gamescreen context containing the Magic Wisp.</param>
        public Magic_Wrangler_Wisp(PhysicsGameScreen source, Player caster, int unique_id_override)
            : base(source, unique_id_override)
        {
            owner = caster;
            name = "Magic Wisp";
            unique_object_id = 74;

            //Stats
            base_move_speed = 27f;
            base_hp = 10f;
            base_density = 1f;
            // Marked as UpdatableType.Player even though the class derives from Enemy, so
            // targeting that filters on updatable_type, such as Spell_Adapt.Shoot, groups it with
            // players rather than enemies.
            updatable_type = UpdatableType.Player;
            owner = caster;
            body_size = 0.5f;
        }

        /// <summary>
        /// Loads any image required content.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Only one hit, one death and one attack sound are registered, matching the
            // single-variant OnHitSoundFunction1 and DieSoundFunction1 assigned below.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            //Animations
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point(3, 0), new Point(3, 1), new Point(3, 2), new Point(3, 3),new Point(3, 4),new Point(3, 5),new Point(3, 6));
            // Walk animations use seven frames that share a first Point coordinate (3 for left, 4
            // for up, 5 for down, 6 for right) and run at speed 0.13.
            utm.SetSpeed(texture_left, 0.13f);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point(4, 0), new Point(4, 1), new Point(4, 2), new Point(4, 3),new Point(4, 4),new Point(4, 5),new Point(4, 6));
            utm.SetSpeed(texture_up, 0.13f);

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,  new Point(5, 0), new Point(5, 1), new Point(5, 2), new Point(5, 3), new Point(5, 4), new Point(5, 5), new Point(5, 6));
            utm.SetSpeed(texture_down, 0.13f);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point(6, 0), new Point(6, 1), new Point(6, 2), new Point(6, 3), new Point(6, 4), new Point(6, 5), new Point(6, 6));
            utm.SetSpeed(texture_right, 0.13f);

            // Only a downward hurt pose is registered: a single frame held with a pause of 10.
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point(5, 7));
            utm.SetPause(texture_hurt_down, 10);

            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction1;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;

            CreateStandardBody();
            // This runs after CreateStandardBody so that body exists; it places the wisp 0.1 to
            // the right of the owner's body on X, at the same Y.
            body.Position = new Vector2(owner.body.Position.X + 0.1f, owner.body.Position.Y);
            // Cat2 is one of the categories CollisionEvent accepts, so a contact with another body
            // whose category is exactly Cat2 is forwarded to the behavior manager.
            body.CollisionCategories = Category.Cat2;
            // Hit points are set directly to 100 and max_hp is copied from that value, so the wisp
            // starts at full health; RecalculateStats runs afterwards.
            current_hp = 100;
            max_hp = current_hp;
            RecalculateStats();
            
        }

        /// <summary>
        /// Loads the behavior list of this object.
        /// </summary>
        public override void LoadBehaviors()
        {            
            // Two behaviors are added and chained through next_behavior: behavior 0 leads to 1,
            // and 1 leads back to 0.
            bm = new BehaviorManager();
            bm.AddBehavior();
            bm.AddBehavior();

            // Wander state: it picks a random direction, rechecked with a 0.5 cooldown, moves for
            // 0.25 and waits for 1, ignoring the target's position. It ends once inside the bound
            // set by maximum_distance 3 from the closest Player.
            bm.behaviors[0].title = "Move Randomly";
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].new_target_is_class_type = typeof(Player);
            bm.behaviors[0].new_direction_is_random_direction = true;
            bm.behaviors[0].direction_check_cooldown = 0.5f;
            bm.behaviors[0].move_move = 0.25f;
            bm.behaviors[0].move_wait = 1f;
            bm.behaviors[0].moves_regarding_target = false;
            bm.behaviors[0].ends_if_inside_range_bound = true;
            bm.behaviors[0].maximum_distance = 3f;
            bm.behaviors[0].next_behavior = 1;
            
            // Run state: it moves relative to the closest Player with minimum_distance 3, ends
            // once inside that bound, and then returns to wandering.
            bm.behaviors[1].title = "Run!";
            bm.behaviors[1].new_target_closest_hostile = true;
            bm.behaviors[1].new_target_is_class_type = typeof(Player);
            bm.behaviors[1].moves_regarding_target = true;
            bm.behaviors[1].minimum_distance = 3f;
            bm.behaviors[1].ends_if_inside_range_bound = true;
            bm.behaviors[1].next_behavior = 0;
        }

        /// <summary>
        /// Called when this updatable collides with any fixture. If the fixture is not an exception, the behavior is searched for collision events.
        /// </summary>
        /// <param name="a">Source fixture (owned by this updatable)</param>
        /// <param name="b">Victim fixture</param>
        /// <param name="c">The contact between them</param>
        /// <returns></returns>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Matching compares the whole category mask for exact equality. A body in Cat1 alone
            // matches, but a body in both Cat1 and Cat3 does not. Matching contacts are forwarded
            // to the behavior manager and return true; any other contact returns false without
            // reaching it.
            if (b.Body.CollisionCategories == Category.All ||
                b.Body.CollisionCategories == Category.Cat1 ||
                b.Body.CollisionCategories == Category.Cat9 ||
                b.Body.CollisionCategories == Category.Cat2 ||
                b.Body.CollisionCategories == Category.Cat10 ||
                b.Body.CollisionCategories == Category.Cat4)
            {
                bm.CollisionEvent(b);
                return true;
            }
            return false;
        }
        #endregion
    }
}
