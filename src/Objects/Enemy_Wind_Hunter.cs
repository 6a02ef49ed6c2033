/*
 * Defines a flying beast enemy whose stats and two rune power levels depend on the current level.
 * LoadContent registers its sounds, four-way walk, cast and hurt animations, body, melee collision
 * hook and light. LoadBehaviors builds a two-step loop: chase the closest hostile, then stand
 * still for a while and cast a vacuum spell at itself, then chase again. Update keeps every vacuum
 * buff placer made by this enemy's own vacuum spell pinned to its body, and Die removes those
 * placers before the base death. Update and Die read bm.spells, so LoadBehaviors must run before
 * either.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using UberLibrary;
using Krypton;
using Krypton.Lights;
namespace Runers.Objects
{
    class Enemy_Wind_Hunter : Enemy
    {
        /// <summary>
        /// Behavior indices returned by bm.AddBehavior. They let the two behaviors name each other
        /// as next_behavior.
        /// </summary>
        int Behavior_0_Chase;
        int Behavior_1_Vacuum;

        /// <summary>
        /// Index from bm.AddSpell. Die and Update use it to find this enemy's vacuum spell
        /// instance.
        /// </summary>
        int Spell_0_Vacuum;
        public Enemy_Wind_Hunter(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryWindHunterName;
            unique_object_id = 101;
            base_move_speed = 90;
            base_hp = 30;
            base_density = 1.66f;
            damage = 3;
            body_size = .5f;
            xp = 6;
            entity_type = Utilities.Enums.EntityType.Beast;


            //adjust the bounds so we get a really wide centered bound to protect against spells fired while not facing the monster
            component_bounds[2] = new Point(-10, 100);
            // Slot 6 gets the same bound as slot 2. These are the same two slots that receive rune
            // levels below.
            component_bounds[6] = new Point(-10, 100);

            // Level 2 keeps the defaults of 18 and 45. Level 3 uses 25 and 53. Any other level,
            // including 1 or anything above 3, uses 32 and 60.
            int spell_cast_down_power_level = 18;
            int right_and_left_power_level = 45;
            if (Globals.current_level != 2)
            {
                if (Globals.current_level == 3)
                {
                    spell_cast_down_power_level = 25;
                    right_and_left_power_level = 53;
                }
                else
                {
                    spell_cast_down_power_level = 32;
                    right_and_left_power_level = 60;
                }
            }

            rune_levels[2] = spell_cast_down_power_level;
            rune_levels[6] = right_and_left_power_level;
            shadow_size = ShadowSize.s24;
            shadow_offset_pixels = new Vector2(0, 12);
        }
        public override void LoadContent()
        {
            // The base content loads first. Everything below adds sounds, textures, delegates,
            // body and light on top of it.
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();
            s_hit_volume = .085f;
            s_attack_volume = .05f;
            s_die_volume = .085f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_attack");
            // Every animation uses the same sheet and frame parameters, and only the (column, row)
            // frame list changes. Row 1 is down, 2 left, 3 right and 4 up for walking. Rows 5 to 8
            // are the same directions for casting. Row 9 holds single hurt frames: down at column
            // 0, right at 1, left at 2 and up at 3.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, .35f);
            // Reverse loop behavior plus use_movement_multiplier is applied to every walk and cast
            // animation. The frame lists 0 to 2 therefore behave alike for all directions.
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, .35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, .35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, .35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // The cast animations get no SetSpeed call, so they keep whatever speed
            // RegisterAnimation assigns.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;


            // Each hurt animation is a single frame held with SetPause(…, 10) instead of a speed.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(3, 9) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Air", 32, 0, 48, 0, 4, 10, new Vector2(16, 26), new Point[] { new Point(1, 9) });
            utm.SetPause(texture_hurt_right, 10);

            // texture_down is the standard animation.
            utm.SetStandardAnimation(texture_down);
            // These delegates plug the registered hit and death sounds and the four-way textures
            // into the base Enemy's hit, cast, direction and death handling.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            //attacking funcs
            collision_attack_funtion = CollisionAttackFunctionStandard;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            // The body has to exist before the melee handler can be attached to its OnCollision
            // event, so CreateStandardBody comes first.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1.0f, 1.0f, ShadowType.Illuminated, true, true);
        }
        public override void LoadBehaviors()
        {
            // Each call builds a fresh BehaviorManager. The indices stored below refer only to
            // this instance.
            bm = new BehaviorManager();

            Behavior_0_Chase = bm.AddBehavior();
            Behavior_1_Vacuum = bm.AddBehavior();

            // The vacuum spell is created with this enemy as owner. Its instance id is what ties
            // buff placers back to this hunter.
            Spell_0_Vacuum = bm.AddSpell(new Objects.Spells.Spell_Vacuum(this, false, -1), 1, 0, -1, -1, 0, 1);
            bm.behaviors[Behavior_0_Chase].title = "Chase";
            // Chase heads for the closest hostile and faces it, zigzagging by 35 degrees. It never
            // shoots on its own. When it ends, control passes to Vacuum.
            bm.behaviors[Behavior_0_Chase].new_target_closest_hostile = true;
            bm.behaviors[Behavior_0_Chase].look_at_target = true;
            bm.behaviors[Behavior_0_Chase].zigs = true;
            bm.behaviors[Behavior_0_Chase].zig_degrees = 35;
            bm.behaviors[Behavior_0_Chase].direction_check_cooldown = .3f;
            bm.behaviors[Behavior_0_Chase].minimum_distance = 3.2f;
            bm.behaviors[Behavior_0_Chase].ends_if_outside_range_bound = true;
            bm.behaviors[Behavior_0_Chase].next_behavior = Behavior_1_Vacuum;
            bm.behaviors[Behavior_0_Chase].can_shoot = false;

            bm.behaviors[Behavior_1_Vacuum].title = "Vacuum Time";
            // Vacuum neither moves nor shoots normally. It lasts until ends_at_time 3 and then
            // returns to Chase. The spell is cast only through arriving_callback.
            bm.behaviors[Behavior_1_Vacuum].can_move = false;
            bm.behaviors[Behavior_1_Vacuum].can_shoot = false;
            bm.behaviors[Behavior_1_Vacuum].ends_at_time = 3;
            bm.behaviors[Behavior_1_Vacuum].next_behavior = Behavior_0_Chase;
            bm.behaviors[Behavior_1_Vacuum].arriving_callback = VacuumCall;
        }

        void VacuumCall(Behavior b)
        {
            // Clearing the dynamics stops any leftover motion before casting. The behavior's
            // target is set to this enemy before ShootSpellOverride casts the vacuum spell with
            // it.
            body.ResetDynamics();
            b.target = this;
            bm.ShootSpellOverride(b, Spell_0_Vacuum);
        }
        public override void Die(Hittable killer = null)
        {
            if (!remove_me)
            {
                // Placers are matched by the spell instance id, so placers belonging to other
                // hunters are left alone. FindAll copies the matches into a new list first, which
                // means the Die calls made in ForEach do not iterate screen_source.objects itself.
                screen_source.objects.FindAll((Updatable u) => u is Objects.Spells.Spell_Vacuum_Buff_Placer &&  ((u as BuffPlacer).spell_source.unique_instance_id == bm.spells[Spell_0_Vacuum].spell.unique_instance_id))
                .ForEach(delegate(Updatable a) { (a as Objects.Spells.Spell_Vacuum_Buff_Placer).Die(); return; });
                base.Die(killer);

            }

        }

        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);
            // After base.Update, if the hunter is still alive and has a body, each of its placers
            // that still has a body is moved onto the hunter's position every frame. Placers
            // without a body are skipped.
            if (!remove_me)
            {
                if (body != null)
                {
                    screen_source.objects.FindAll((Updatable u) => u is Objects.Spells.Spell_Vacuum_Buff_Placer && ((u as BuffPlacer).spell_source.unique_instance_id == bm.spells[Spell_0_Vacuum].spell.unique_instance_id) && (u.body != null))
                        .ForEach(delegate(Updatable a) {a.body.Position = this.body.Position; return; });
                }
            }

        }

        public override void InitDropTable()
        {
            // The table is cleared and then rebuilt, so calling this again does not stack entries.
            // Champions get four extra entries on top of the three that every hunter has.
            ClearDropTable();
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);
            if (is_champion)
            {
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
