/*
 * A player-side summon built on Enemy. It uses the rat sprite sheet and sounds, starts beside its
 * owning Player and chases the closest hostile through a BehaviorManager. Its type is Player and
 * its body is Cat2, the category that CombinerPickup checks for players, so bullets fired from the
 * Cat2 side pass through it. Dying leaves a Destructible_Bone_Pile.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Summon_Skeleton : Enemy
    {
        /// <summary>
        /// Must already have a body when LoadContent runs, because LoadContent places the skeleton
        /// next to it.
        /// </summary>
        public Player owner;

        public Summon_Skeleton(PhysicsGameScreen source, Player caster, int unique_id_override) : base(source, unique_id_override)
        {
            this.owner = caster;
            this.name = "Skeleton";
            this.unique_object_id = 66;
            this.base_move_speed = 20f;
            this.base_hp = 25f;
            this.base_density = 1f;
            this.updatable_type = Utilities.UpdatableType.Player;
            this.body_size = 0.5f;
        }
        public override void LoadContent()
        {
            base.LoadContent();
            this.particle_die = this.screen_source.RegisterPEMParticle("particles/xml/destructible_wood_break", ParticleDepth.UnderObjects);
            this.s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            this.s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            this.s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            // Each direction uses one fixed first coordinate (3 left, 4 up, 5 down, 6 right) with
            // second coordinates 0 to 6, on 35 by 35 cells. A speed of 130/1000 gives 0.13.
            this.texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point[] { new Point(3, 0), new Point(3, 1), new Point(3, 2), new Point(3, 3), new Point(3, 4), new Point(3, 5), new Point(3, 6) });
            utm.SetSpeed(texture_left, (float)130 / 1000);
            this.texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point[] { new Point(4, 0), new Point(4, 1), new Point(4, 2), new Point(4, 3), new Point(4, 4), new Point(4, 5), new Point(4, 6) });
            utm.SetSpeed(texture_up, (float)130 / 1000);
            this.texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point[] { new Point(5, 0), new Point(5, 1), new Point(5, 2), new Point(5, 3), new Point(5, 4), new Point(5, 5), new Point(5, 6) });
            utm.SetSpeed(texture_down, (float)130 / 1000);
            this.texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point[] { new Point(6, 0), new Point(6, 1), new Point(6, 2), new Point(6, 3), new Point(6, 4), new Point(6, 5), new Point(6, 6) });
            utm.SetSpeed(texture_right, (float)130 / 1000);
            // The hurt pose is the single cell (5, 7), held with a pause of 10.
            this.texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point[] { new Point(5, 7) });
            utm.SetPause(texture_hurt_down, 10);
            utm.SetStandardAnimation(texture_down);

            this.on_hit_sound_function = this.OnHitSoundFunction1;
            this.on_hit_texture_function = this.OnHitTextureFunction4D;
            this.update_direction_texture_function = this.UpdateDirectionTextureFunction4D;
            this.die_sound_function = this.DieSoundFunction1;

            // The body is placed 0.1 to the right of the owner in Cat2, and stats are recalculated
            // only after the body exists.
            CreateStandardBody();
            this.body.Position = new Vector2(this.owner.body.Position.X + 0.1f, this.owner.body.Position.Y);
            this.body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat2;
            RecalculateStats();

            // A single behavior: pick the closest hostile, keep a distance of 5 and strafe once
            // there, with zigs turned off.
            bm = new Utilities.BehaviorManager();
            bm.AddBehavior();
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = false;
            bm.behaviors[0].zigs = false;
            bm.behaviors[0].preferred_distance = 5;
            bm.behaviors[0].strafe_if_in_preffered_distance = true;
            bm.behaviors[0].zig_degrees = 20;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Walls and the listed categories, including other Cat2 bodies, collide physically and
            // are passed to the behavior manager.
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.All || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat1
                || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat4 || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat2
                || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat9 || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat10)
            {
                bm.CollisionEvent(b);
                return true;
            }
            else if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat3)
            {
                // Cat3 bodies are read as bullets. Those fired from the Cat2 side, or any bullet
                // while the skeleton is banished, pass through.
                if ((b.Body.UserData as Bullet).shooter_category == FarseerPhysics.Dynamics.Category.Cat2 || this.IsBanished()==true)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // Every other category is ignored.
            return false;
        }

        public override void Die()
        {
            // The remove_me check prevents a second pile, and the pile is spawned from
            // body.Position before base.Die runs.
            if (this.remove_me == false)
            {
                Destructible_Bone_Pile bone_pile = new Destructible_Bone_Pile(this.screen_source, this.body.Position, -1);
                this.screen_source.objects.Add(bone_pile);
            }
            base.Die();
        }
    }
}
