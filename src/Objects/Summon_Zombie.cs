/*
 * A summoned melee creature that uses the Enemy machinery but fights on the caster's side.
 * LoadContent registers its particles, sounds and rat animations, and creates the body just beside
 * the owner. It then sets up a single behavior that chases the closest hostile with a zigzag.
 * Contacts with some categories go to the behavior manager. A Cat4 contact makes it explode unless
 * it is banished: it area-hits destructibles and enemies, which are pushed away, and then it dies.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using Runers.Utilities;
using Runers.Objects;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Collision;
using Runers.ScreenSystem;
using UberLibrary;
using Microsoft.Xna.Framework.Audio;
using Runers.Objects.Buffs;
using Krypton.Lights;

namespace Runers.Objects
{
    class Summon_Zombie : Enemy
    {
        /// <summary>
        /// Set with an as cast, so it is null when the caster is not a Player. LoadContent reads
        /// owner's body to place the zombie.
        /// </summary>
        public Player owner;
        /// <summary>
        /// Stays -1 until LoadContent registers the explosion particle.
        /// </summary>
        int particle_explode = -1;

        public Summon_Zombie(PhysicsGameScreen source, Updatable caster, int unique_id_override)
            : base(source, unique_id_override)
        {
            this.owner = caster as Player;
            name = "Zombie";
            unique_object_id = 65;


            base_move_speed = 40;
            base_hp = 5;
            base_density = 1;
            // Marked with the Player type even though it derives from Enemy.
            updatable_type = UpdatableType.Player;
            // This contact damage is what targets take when PerformAOE calls OnHit with this
            // zombie.
            damage = 10;

            body_size = .5f;
        }
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particle_explode = screen_source.RegisterPEMParticle("particles/xml/flame_maze_explosion", ParticleDepth.UnderObjects);
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            // Each direction uses one row of the rat sheet with seven frames. Left uses row 3, up
            // row 4, down row 5 and right row 6, all at the same speed.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                new Point[7] { new Point(3, 0), new Point(3, 1), new Point(3, 2), new Point(3, 3), new Point(3, 4), new Point(3, 5), new Point(3, 6)});
            utm.SetSpeed(texture_left, .13f);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                new Point[7] { new Point(4, 0), new Point(4, 1), new Point(4, 2), new Point(4, 3), new Point(4, 4), new Point(4, 5), new Point(4, 6) });
            utm.SetSpeed(texture_up, .13f);

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                new Point[7] { new Point(5, 0), new Point(5, 1), new Point(5, 2), new Point(5, 3), new Point(5, 4), new Point(5, 5), new Point(5, 6) });
            utm.SetSpeed(texture_down, .13f);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                new Point[7] { new Point(6, 0), new Point(6, 1), new Point(6, 2), new Point(6, 3), new Point(6, 4), new Point(6, 5), new Point(6, 6) });
            utm.SetSpeed(texture_right, .13f);

            // The hurt frame is a single cell from the down row, held with a pause rather than
            // animated.
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                new Point[1] { new Point(5,7) });
            utm.SetPause(texture_hurt_down, 10);

            utm.SetStandardAnimation(texture_down);

            // These hooks use the shared four-direction texture and sound handlers for hits,
            // facing and death.
            on_hit_sound_function = OnHitSoundFunction1;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;

            CreateStandardBody();
            // The body is placed 0.1 along x from the owner's body, so LoadContent needs owner and
            // its body to exist.
            body.Position = new Vector2(owner.body.Position.X + .1f, owner.body.Position.Y);
            body.CollisionCategories = Category.Cat2;
            // Stats are recalculated after the body exists, so body-related stats can be applied.
            RecalculateStats();
            bm = new BehaviorManager();
            // One behavior is added and then set up at index 0. It retargets to the closest
            // hostile, does not turn to face the target, and zigzags by 20 degrees.
            bm.AddBehavior();
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = false;
            bm.behaviors[0].zigs = true;
            bm.behaviors[0].zig_degrees = 20;
        }
        public override bool CollisionEvent(Fixture A, Fixture B, FarseerPhysics.Dynamics.Contacts.Contact contact)
        {
            // These categories are handed to the behavior manager and the contact is kept. Cat4 is
            // handled below, and every other category returns false, so that contact is ignored.
            if (B.Body.CollisionCategories == Category.All || B.Body.CollisionCategories == Category.Cat1 ||
                B.Body.CollisionCategories == Category.Cat9 || B.Body.CollisionCategories == Category.Cat2 ||
                B.Body.CollisionCategories == Category.Cat10)
            {
                bm.CollisionEvent(B);
                return true;
            }
            else if (B.Body.CollisionCategories == Category.Cat4)
            {
                // A banished zombie keeps the contact but does not explode. Otherwise it plays the
                // explosion, hits destructibles and enemies within radius 1, and dies.
                if (IsBanished())
                    return true;
                screen_source.TriggerPEMParticle(particle_explode, this.MyPositionInPixels);
                uber_Misc.AOEHit(screen_source, this, body.Position, 1, PerformAOE, UpdatableType.Destructible, UpdatableType.Enemy);
                Die();
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Called by AOEHit for each victim. It applies the zombie's hit first.
        /// </summary>
        public void PerformAOE(Updatable source, Updatable target)
        {
            target.OnHit(this);
            // The knockback is skipped when the hit removed the target or the target has no body.
            if (!target.remove_me && target.body != null)
            {
                Vector2 direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                // The impulse is the direction from the zombie to the target, scaled by current
                // density × 5, applied at the zombie's position. For example, a density of 1 gives
                // a factor of 5.
                target.body.ApplyLinearImpulse(Vector2.Multiply(direction, GetCurrentDensity() * 5), body.Position);
            }
        }
    }
}
