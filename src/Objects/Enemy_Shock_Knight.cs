/*
 * Defines a melee enemy that wanders, chases the closest hostile and casts a lightning spear. The
 * constructor sets fixed stats, and LoadContent registers sounds, animations and callbacks and
 * then builds the body. LoadBehaviors creates the behavior manager, which LoadChampionBehaviors
 * later extends with a grow spell. Guard hands off to Chase, or to Find when the knight is hurt,
 * and both return to Guard. SeparationEvent clears bullet ids from recently_hit_by, and
 * InitDropTable adds extra entries for champions.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.Dynamics;

using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;

using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Shock_Knight : Enemy
    {
        /// <summary>
        /// These hold the indices returned by bm.AddBehavior and are used to link behaviors through
        /// next_behavior and the hurt hand-off.
        /// </summary>
        int behavior_Guard;
        int behavior_Chase;
        int behavior_Find;

        /// <summary>
        /// Index of the lightning spear in bm; spell_1 below holds the grow spell that only
        /// champions get.
        /// </summary>
        int spell_0_Spell_Lightning_Spear;

        Vector2 direction = Vector2.One;

        int spell_1_Spell_Grow;

        /// <summary>
        /// Only fixed base stats are set here; content and the physics body come later in
        /// LoadContent.
        /// </summary>
        public Enemy_Shock_Knight(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Shock Knight";
            unique_object_id = 42;

            base_move_speed = 30f;
            base_hp = 19;
            base_density = 1f;
            damage = 2f;
            body_size = 0.5f;

            xp = 6;

            entity_type = EntityType.Humanoid;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            //particles
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            //spells
            spells = new List<Spell>();

            //enemy sounds
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;
            // The one attack sound goes with CollisionAttackSoundFunction1, set below, and the
            // three die and three hit sounds go with the 3-suffixed callbacks.
            s_attack_volume = 0.05f;
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            //mob graphics
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(0, 1),
                    new Point(1, 1),
                    new Point(2, 1),
                });
            // Every animation uses the same sheet and layout arguments, and the Point lists pick
            // the frames. The walk sets differ only in their second coordinate: 1 for left, 3 for
            // up, 0 for down and 2 for right. Speed 0.55 and reverse looping are applied to each
            // walk set in the same way.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(0, 3),
                    new Point(1, 3),
                    new Point(2, 3),
                });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(0, 0),
                    new Point(1, 0),
                    new Point(2, 0),
                });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(0, 2),
                    new Point(1, 2),
                    new Point(2, 2),
                });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(1, 10),
                });
            // Each hurt pose is one frame from the same row, held with a pause of 10. The cast
            // poses below each take one frame from their own row, with a longer pause of 20.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(3, 10)
                });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(0, 10)
                });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(2, 10)
                });
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(1, 6),
                });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(1, 7)
                });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(1, 5),
                });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_shock", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[]
                {
                    new Point(1, 8)
                });
            utm.SetPause(texture_cast_left, 20);
            utm.SetStandardAnimation(texture_down);

            //set callbacks
            this.on_hit_sound_function = OnHitSoundFunction3;
            this.on_hit_texture_function = OnHitTextureFunction4D;
            this.update_direction_texture_function = UpdateDirectionTextureFunction4D;
            this.die_sound_function = DieSoundFunction3;
            this.collision_attack_sound_function = CollisionAttackSoundFunction1;
            this.collision_attack_funtion = CollisionAttackFunctionStandard;
            // The body must exist before CollisionEventMelee can be attached to it, so
            // CreateStandardBody has to stay ahead of the next line.
            CreateStandardBody();
            this.body.OnCollision += CollisionEventMelee;
        }

        public override void LoadChampionBehaviors()
        {
            // This adds to the bm built in LoadBehaviors, so it must run afterwards. If it ran
            // first, bm would be null, or a later LoadBehaviors would replace the manager and drop
            // the grow spell.
            spell_1_Spell_Grow = bm.AddSpell(new Spell_Grow(this, false, -1), 1f, 1f, -1, -1, 0, 1);
        }

        public override void LoadBehaviors()
        {
            // A new manager is made on every call, so any behaviors or spells added earlier are
            // thrown away.
            bm = new BehaviorManager();

            //behavior "Guard" -> behavior "Chase" -> behvarior "Guard"
            //behavior "Guard" -> behavior "Find" -> behavior "Chase" -> behavior "Guard"
            behavior_Guard = bm.AddBehavior();
            behavior_Chase = bm.AddBehavior();
            behavior_Find = bm.AddBehavior();

            // A regular knight gets only the spear; champions also get Spell_Grow through
            // LoadChampionBehaviors.
            spell_0_Spell_Lightning_Spear = bm.AddSpell(new Spell_Lightning_Spear(this, false, -1), 1f, 1.3f, -1, -1, 0, 1);
            
            bm.behaviors[behavior_Guard].title = "Guard";
            // Guard moves in random directions for 0.4 and waits 1.0 between moves, without
            // looking at or shooting at its target. It passes to Chase once the closest hostile
            // comes within 8.
            bm.behaviors[behavior_Guard].maximum_distance = 8f;
            bm.behaviors[behavior_Guard].next_behavior = behavior_Chase;
            bm.behaviors[behavior_Guard].ends_if_inside_range_bound = true;
            bm.behaviors[behavior_Guard].new_target_closest_hostile = true;
            bm.behaviors[behavior_Guard].can_shoot = false;
            bm.behaviors[behavior_Guard].look_at_target = false;
            bm.behaviors[behavior_Guard].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Guard].direction_check_cooldown = 0.5f;
            bm.behaviors[behavior_Guard].move_move = 0.4f;
            bm.behaviors[behavior_Guard].move_wait = 1.0f;
            bm.behaviors[behavior_Guard].moves_regarding_target = false;
            // If the knight is hurt during Guard, it skips Chase and goes to Find, so a hit from
            // beyond 8 still gets a reaction.
            bm.behaviors[behavior_Guard].ends_on_getting_hurt = true;
            bm.behaviors[behavior_Guard].ends_on_getting_hurt_next_behavior = behavior_Find;

            bm.behaviors[behavior_Chase].title = "Chase";
            // With no minimum or preferred distance, Chase closes right in for melee contact. It
            // returns to Guard only beyond 13, so a target that set off the chase at 8 can back
            // away another 5 before it is dropped.
            bm.behaviors[behavior_Chase].maximum_distance = 13f;
            bm.behaviors[behavior_Chase].minimum_distance = 0f;
            bm.behaviors[behavior_Chase].preferred_distance = 0f;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].next_behavior = behavior_Guard;
            bm.behaviors[behavior_Chase].ends_if_outside_range_bound = true;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20;

            bm.behaviors[behavior_Find].title = "Find";
            bm.behaviors[behavior_Find].new_target_closest_hostile = true;
            bm.behaviors[behavior_Find].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Find].zigs = true;
            // Find is limited to 1.5, after which Guard takes over again and restarts the chase if
            // the target is then within 8.
            bm.behaviors[behavior_Find].ends_at_time = 1.5f;
            bm.behaviors[behavior_Find].next_behavior = behavior_Guard;

            
        }

        public override void SeparationEvent(Fixture a, Fixture b)
        {
            // The category check uses exact equality, so a body with any extra category bit is
            // ignored. A matching body's UserData must be a Bullet, as the crystal shard sets it,
            // or the cast throws. Removing the id lets the same bullet count as a new hit if it
            // touches the knight again.
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        public override void InitDropTable()
        {
            // The table is cleared first, so calling this again rebuilds it instead of adding
            // duplicate entries.
            ClearDropTable();
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);

            // is_champion must be set before this runs. Champions keep the three base entries and
            // get four more, including a second RuneDropperData(0) entry.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
