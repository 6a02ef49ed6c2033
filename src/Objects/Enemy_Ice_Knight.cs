/*
 * Defines a humanoid melee enemy built from one knight sprite sheet, with four walking, four hurt
 * and four casting animations. LoadContent registers these animations, sound sets and the standard
 * body, and sets the four-direction hit and facing callbacks. LoadBehaviors builds a three-state
 * cycle: Guard wanders until a target is close, Chase pursues until the target is far, and Find
 * runs briefly after the knight is hurt before returning to Guard. Champions also get a Grow
 * spell, added to the manager that LoadBehaviors creates. SeparationEvent and InitDropTable handle
 * bullet re-hits and loot.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Utilities;
using static Runers.Utilities.Enums;

using UberLibrary;

using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects
{
    class Enemy_Ice_Knight : Enemy
    {
        int behavior_Guard = -1;
        int behavior_Chase = -1;
        int behavior_Find = -1;

        int spell_0_Spell_Ice_Sword = -1;
        int spell_1_Spell_Grow = -1;

        /// <summary>
        /// Initialised to Vector2.One.
        /// </summary>
        Vector2 direction = Vector2.One;

        public Enemy_Ice_Knight(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // The display name is set as it stands and differs from the class name.
            name = "Shock Knight";
            unique_object_id = 43;

            base_move_speed = 34f;
            base_hp = 27;
            base_density = 1f;
            damage = 1;
            body_size = 0.5f;

            xp = 6;

            entity_type = EntityType.Humanoid;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            // Three death and three hit clips are registered, so OnHitSoundFunction3 and
            // DieSoundFunction3 have three variants to use.
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            Point[] animation_list;

            // Walk rows on the sheet are 0 for down, 1 for left, 2 for right and 3 for up, each
            // using frames 0 to 2. All twelve registrations pass the same sheet geometry and a
            // (16, 28) origin, so the animations line up.
            animation_list = new Point[3] { new Point(0, 1), new Point(1, 1), new Point(2, 1) };
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetSpeed(texture_left, 0.55f);
            // Reverse looping plays the three walk frames back and forth. use_movement_multiplier
            // ties the walk animation to movement.
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            animation_list = new Point[3] { new Point(0, 3), new Point(1, 3), new Point(2, 3) };
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            animation_list = new Point[3] { new Point(0, 0), new Point(1, 0), new Point(2, 0) };
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            animation_list = new Point[3] { new Point(0, 2), new Point(1, 2), new Point(2, 2) };
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt poses are single frames from row 10, one column per direction. They are shown
            // with a pause of 10 instead of being animated.
            animation_list = new Point[1] { new Point(1, 10) };
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetPause(texture_hurt_left, 10);

            animation_list = new Point[1] { new Point(3, 10) };
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetPause(texture_hurt_up, 10);

            animation_list = new Point[1] { new Point(0, 10) };
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetPause(texture_hurt_down, 10);

            animation_list = new Point[1] { new Point(2, 10) };
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetPause(texture_hurt_right, 10);

            // Cast poses are single frames in column 1 of rows 5 to 8, held with a longer pause of
            // 20 than the hurt poses.
            animation_list = new Point[1] { new Point(1, 6) };
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetPause(texture_cast_up, 20);

            animation_list = new Point[1] { new Point(1, 7) };
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetPause(texture_cast_right, 20);

            animation_list = new Point[1] { new Point(1, 5) };
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetPause(texture_cast_down, 20);

            animation_list = new Point[1] { new Point(1, 8) };
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_water", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), animation_list);
            utm.SetPause(texture_cast_left, 20);

            // Facing down is the default until UpdateDirectionTextureFunction4D picks a direction
            // from movement.
            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            CreateStandardBody();
        }

        /// <summary>
        /// Uses bm, which LoadBehaviors replaces with a new BehaviorManager. This must therefore
        /// run after LoadBehaviors, or the Grow spell would be lost with the replaced manager.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            spell_1_Spell_Grow = bm.AddSpell(new Spell_Grow(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f, null);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Guard = bm.AddBehavior();
            behavior_Chase = bm.AddBehavior();
            behavior_Find = bm.AddBehavior();

            // Ice Sword is the base attack for every knight. The champion-only Grow spell is added
            // separately.
            spell_0_Spell_Ice_Sword = bm.AddSpell(new Spell_Ice_Sword(this, false, -1), 1f, 0.7f, -1f, -1f, 0f, 1f, null);

            bm.behaviors[behavior_Guard].title = "Guard";
            // Guard wanders in random directions on a move 0.4 / wait 1 rhythm, without facing or
            // shooting at a target. It hands over to Chase when the target is inside its 8-unit
            // bound, or to Find when the knight is hurt.
            bm.behaviors[behavior_Guard].maximum_distance = 8f;
            bm.behaviors[behavior_Guard].next_behavior = behavior_Chase;
            bm.behaviors[behavior_Guard].ends_if_inside_range_bound = true;
            bm.behaviors[behavior_Guard].new_target_closest_hostile = true;
            bm.behaviors[behavior_Guard].can_shoot = false;
            bm.behaviors[behavior_Guard].look_at_target = false;
            bm.behaviors[behavior_Guard].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Guard].direction_check_cooldown = 0.5f;
            bm.behaviors[behavior_Guard].move_move = 0.4f;
            bm.behaviors[behavior_Guard].move_wait = 1f;
            bm.behaviors[behavior_Guard].moves_regarding_target = false;
            bm.behaviors[behavior_Guard].ends_on_getting_hurt = true;
            bm.behaviors[behavior_Guard].ends_on_getting_hurt_next_behavior = behavior_Find;


            bm.behaviors[behavior_Chase].title = "Chase";
            // Chase keeps no distance from the target (minimum and preferred are 0). It returns to
            // Guard once the target leaves its 13-unit bound, which is wider than Guard's 8. A
            // target that triggers a chase at 8 keeps it going until past 13.
            bm.behaviors[behavior_Chase].maximum_distance = 13f;
            bm.behaviors[behavior_Chase].minimum_distance = 0f;
            bm.behaviors[behavior_Chase].preferred_distance = 0f;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].next_behavior = behavior_Guard;
            bm.behaviors[behavior_Chase].ends_if_outside_range_bound = true;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;

            // Find zigzags toward the nearest hostile for 1.5 before returning to Guard. This
            // gives a hurt knight a short pursuit even if the attacker is outside Guard's range.
            bm.behaviors[behavior_Find].title = "Find";
            bm.behaviors[behavior_Find].new_target_closest_hostile = true;
            bm.behaviors[behavior_Find].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Find].zigs = true;
            bm.behaviors[behavior_Find].ends_at_time = 1.5f;
            bm.behaviors[behavior_Find].next_behavior = behavior_Guard;
        }

        /// <summary>
        /// When a Cat3 or Cat11 body separates, its id is removed from recently_hit_by so the same
        /// bullet can hit again after leaving contact. The cast requires UserData on those bodies
        /// to be a Bullet and would throw otherwise.
        /// </summary>
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        public override void InitDropTable()
        {
            // The table is cleared first, so repeated calls do not stack entries.
            ClearDropTable();
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);
            // Champions keep the three base entries and add four more, including a combiner entry.
            if (is_champion == true)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
