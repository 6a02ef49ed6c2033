/*
 * Builds a fast melee beast that drains move speed from whatever it strikes. Each successful
 * collision attack on an Entity lowers that entity's base_move_speed by 1. The amount is recorded
 * in two parallel lists, victims and victim_speed_sapped. Die adds every recorded amount back
 * before the base death runs. The AI loops through Hug, Chase and GiveUp and also has a Sprint
 * spell. LoadContent registers walking, casting and hurt animations from one sheet and hooks the
 * melee collision handlers onto the body.
 */
using System;
using System.Collections.Generic;

using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Speed_Hunter : Enemy
    {
        /// <summary>
        /// Handle of the sap particle, fired at a victim each time speed is taken; -1 until
        /// LoadContent.
        /// </summary>
        int particle_sapped = -1;

        /// <summary>
        /// Parallel lists: victims[i] is paired with victim_speed_sapped[i]. This class only ever
        /// appends to both lists together, so the indices stay aligned.
        /// </summary>
        List<Entity> victims;
        List<float> victim_speed_sapped;

        public Enemy_Speed_Hunter(PhysicsGameScreen source, int unique_id_override) :
            base(source, unique_id_override)
        {
            this.name = GameText.BeastiaryLibrarySpeedHunterName;
            this.unique_object_id = 109;
            this.base_move_speed = 60;
            this.base_hp = 27;
            this.base_density = 1;
            this.damage = 1;
            this.body_size = 0.4f;
            this.xp = 13;
            this.entity_type = Enums.EntityType.Beast;

            rune_levels[6] += 4;

            // The lists are created in the constructor, so MyAttackFunction and Die can use them
            // without null checks.
            victims = new List<Entity>();
            victim_speed_sapped = new List<float>();
        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_sapped = screen_source.RegisterPEMParticle("particles/enemies/speed_hunter/speed_hunter_sap");
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            //sound settings
            this.s_hit_volume = 0.085f;
            // These volumes are much lower than the elemental's, so the beast's hit, attack and
            // die sounds play quietly.
            this.s_attack_volume = 0.05f;
            this.s_die_volume = 0.085f;

            this.s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit1");
            this.s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit2");
            this.s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit3");
            this.s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die1");
            this.s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die2");
            this.s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die3");
            this.s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_attack");

            //texture init
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(0, 2),
            new Point(1, 2),
            new Point(2, 2));
            // Each walking animation uses frames 48 wide on a sheet of 4 columns and 11 rows, with
            // spacing 32 and origin (16, 26). They take the first three frames of rows 2 (left), 4
            // (up), 1 (down) and 3 (right). Each plays at 0.35, runs back and forth, and scales
            // with movement through use_movement_multiplier.
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(0, 4),
            new Point(1, 4),
            new Point(2, 4));
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(0, 1),
            new Point(1, 1),
            new Point(2, 1));
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(0, 3),
            new Point(1, 3),
            new Point(2, 3));
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // The casting animations use rows 5 to 8 of the same sheet. They get no SetSpeed call,
            // so they play at whatever speed RegisterAnimation gives them.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(0, 8),
            new Point(1, 8),
            new Point(2, 8));
            utm.animations[texture_cast_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(0, 7),
            new Point(1, 7),
            new Point(2, 7));
            utm.animations[texture_cast_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(0, 5),
            new Point(1, 5),
            new Point(2, 5));
            utm.animations[texture_cast_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(0, 6),
            new Point(1, 6),
            new Point(2, 6));
            utm.animations[texture_cast_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Each hurt animation is a single frame from row 9 (column 0 down, 1 right, 2 left, 3
            // up) and is held with SetPause 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(2, 9));
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(3, 9));
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(0, 9));
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/hunter/hunter_speed",
            32, 0, //space width, height
            48, 0, //texture width and height
            4, 11,
            new Vector2(16, 26),
            new Point(1, 9));
            utm.SetPause(texture_hurt_right, 10);

            utm.SetStandardAnimation(texture_down);

            //custom FunctionDelegates
            on_hit_sound_function = OnHitSoundFunction3;
            // OnHitTextureFunction4D and SpellCastTextureFunction4DTimed are the ones that switch
            // to the hurt and cast animations registered above. MyAttackFunction replaces the
            // standard collision attack so that hits also drain speed.
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;

            die_sound_function = DieSoundFunction3;

            collision_attack_funtion = MyAttackFunction;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            // The body must exist before the collision and separation handlers below can be
            // attached to it.
            CreateStandardBody();

            //body collision
            body.OnCollision += this.CollisionEventMelee;
            body.OnSeparation += this.SeparationEvent;
        }
        /// <summary>
        /// The three behaviors form a loop: Hug hands off to Chase, Chase to GiveUp, and GiveUp
        /// back to Hug. The Sprint spell is added next to them with its own argument list.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Hug = bm.AddBehavior();
            behavior_Chase = bm.AddBehavior();
            behavior_GiveUp = bm.AddBehavior();
            bm.AddSpell(new Spell_Sprint(this, false, -1), 1, 4, -1, -1, 0, 1);

            // Hug follows walls in a random direction and ignores hazards and pillars. It checks
            // direction every 0.1 seconds and ends once the target is within maximum_distance 4,
            // which starts Chase.
            bm.behaviors[behavior_Hug].title = "Hug";
            bm.behaviors[behavior_Hug].hugs_walls_mode = HugsWallsDirection.Random;
            bm.behaviors[behavior_Hug].avoids_wall_pillars = false;
            bm.behaviors[behavior_Hug].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Hug].look_at_target = false;
            bm.behaviors[behavior_Hug].avoids_hazards = false;
            bm.behaviors[behavior_Hug].ends_if_inside_range_bound = true;
            bm.behaviors[behavior_Hug].maximum_distance = 4;
            bm.behaviors[behavior_Hug].next_behavior = behavior_Chase;

            // Chase homes in on the closest hostile, correcting direction every step, and gives up
            // after ends_at_time 3.
            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].look_at_target = true;
            bm.behaviors[behavior_Chase].direction_check_every_step = true;
            bm.behaviors[behavior_Chase].ends_at_time = 3;
            bm.behaviors[behavior_Chase].next_behavior = behavior_GiveUp;

            // GiveUp heads off in a random direction, checks it only every 10, and ends on
            // touching a fixture in category 1, 9 or 7, which restarts Hug.
            bm.behaviors[behavior_GiveUp].title = "GiveUp";
            bm.behaviors[behavior_GiveUp].look_at_target = true;
            bm.behaviors[behavior_GiveUp].new_direction_is_random_direction = true;
            bm.behaviors[behavior_GiveUp].new_target_random_hostile = false;
            bm.behaviors[behavior_GiveUp].direction_check_cooldown = 10;
            bm.behaviors[behavior_GiveUp].ends_at_collision = true;
            bm.behaviors[behavior_GiveUp].collision_end_categories.Add(Category.Cat1);
            bm.behaviors[behavior_GiveUp].collision_end_categories.Add(Category.Cat9);
            bm.behaviors[behavior_GiveUp].collision_end_categories.Add(Category.Cat7);
            bm.behaviors[behavior_GiveUp].next_behavior = behavior_Hug;
        }
        public override void InitDropTable()
        {
            // Cleared first, so that calling this again replaces the entries. The base odds are
            // lower than the elemental's, and champions add the same four extra entries.
            ClearDropTable();
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        /// <summary>
        /// Indices returned by AddBehavior. The next_behavior links in LoadBehaviors point to them.
        /// </summary>
        int behavior_Hug;
        int behavior_Chase;
        int behavior_GiveUp;

        /// <summary>
        /// Does nothing, including the refund, when remove_me is already set.
        /// </summary>
        public override void Die(Hittable killer = null)
        {
            if (!remove_me)
            {
                //give back everything sapped
                for (int i = 0; i < victims.Count; i++)
                {
                    // Refunds by index, using the paired list. For example, a victim struck three
                    // times gets +3 back, even if other victims were added after it.
                    victims[i].base_move_speed += victim_speed_sapped[i];
                }

                //yea, die
                base.Die(killer);
            }
        }
        /// <summary>
        /// Runs the standard collision attack first and returns its result unchanged. Speed is
        /// drained only when that attack reports success and the other body's UserData is an
        /// Entity. A null or non-Updatable UserData fails the is check and is skipped.
        /// </summary>
        bool MyAttackFunction(Fixture b)
        {
            Updatable u = b.Body.UserData as Updatable;
            bool r = CollisionAttackFunctionStandard(b);
            //Check for sapping logic
            if (r && u is Entity)
            {
                //Check to see if the hittable has been added to the victims list already
                int index = victims.FindIndex((hittable) => u.unique_instance_id == hittable.unique_instance_id
                    && u.unique_object_id == hittable.unique_object_id);

                // A victim counts as already known only when both unique_instance_id and
                // unique_object_id match. FindIndex returns -1 otherwise.
                Entity victim = null;

                //if it exists give it back its speed and update
                //the sapped speed
                if (index >= 0)
                {
                    //change the hittables speed
                    victim = victims[index];
                }
                else //if it doesnt exist then add it, then add the values
                {
                    // A new victim starts with 0 drained and takes the last index. This keeps both
                    // lists the same length before the shared index is used below.
                    victim = u as Entity;
                    victims.Add(u as Entity);
                    victim_speed_sapped.Add(0);
                    index = victims.Count - 1;
                }

                // Each successful hit takes exactly 1. A victim hit four times has its speed
                // lowered by 4 and its entry in victim_speed_sapped raised to 4, which Die later
                // adds back.
                victim.base_move_speed -= 1;
                victim_speed_sapped[index] += 1;
                screen_source.TriggerPEMParticle(particle_sapped, victim.MyPositionInPixels);
            }
            return r;
        }
    }
}
