/*
 * Defines a humanoid enemy. The constructor sets its base stats, and LoadContent registers its
 * sounds, a four-direction walk, hurt and cast animation set from one sprite sheet, the base-class
 * callback delegates and its physics body, then applies its own buff. LoadBehaviors builds a
 * three-state behavior loop (Guard, Chase, Find) and three spells in a BehaviorManager. The
 * behavior indices kept in fields are what link the states to each other. InitDropTable fills the
 * loot table and adds extra entries for champions.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using UberLibrary;
using Point = Microsoft.Xna.Framework.Point;

namespace Runers.Objects
{
    class Enemy_Chaos_Knight : Enemy
    {
        /// <summary>
        /// Indices returned by BehaviorManager.AddBehavior, used to address bm.behaviors and to
        /// link behaviors to each other.
        /// </summary>
        int behavior_Guard;
        int behavior_Chase;
        int behavior_Find;

        /// <summary>
        /// Indices returned by BehaviorManager.AddSpell for the three spells this enemy is given.
        /// </summary>
        int spell_0_Spell_Pike_Dance;
        int spell_1_Spell_Chakram_Sweep;
        int spell_2_Spell_Knife;

        /// <summary>
        /// The stats are assigned after the base constructor runs, so they overwrite any values it
        /// may have set.
        /// </summary>
        public Enemy_Chaos_Knight(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryChaosKnightName;
            unique_object_id = 54;
            base_move_speed = 32;
            base_hp = 40;
            base_density = 1.0f;
            body_size = 0.5f;
            damage = 1;
            xp = 6;
            entity_type = EntityType.Humanoid;
            shadow_size = ShadowSize.s24;
            shadow_offset_pixels = new Vector2(0, 14);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // A new, empty spell list for this enemy on each load.
            spells = new List<Spell>();

            // Three variants each for dying, getting hit and attacking, with one volume per group.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die3");
            s_die_volume = 0.4f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit3");
            s_hit_volume = 0.4f;
            s_attack_volume = 0.06f;
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/generic/swing1");
            s_attack2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/generic/swing2");
            s_attack3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/generic/swing3");

            //load the texture
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind",32, 0, 48, 0, 4, 13, new Vector2(16, 28), 
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            // All four walking animations share the same sheet and layout arguments and differ
            // only in their three-frame list; each gets speed 0.55, the Reverse loop behavior and
            // the movement multiplier.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt animations are single frames from the same sheet, held with a pause of 10; the
            // cast animations below are held for 20.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[] { new Point(1, 10) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[] { new Point(3, 10)});
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[] { new Point(0, 10)});
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[] { new Point(2, 10) });
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[] { new Point(1, 6) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[] { new Point(1, 7) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[] { new Point(1, 5) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_mind", 32, 0, 48, 0, 4, 13, new Vector2(16, 28),
                new Point[] { new Point(1, 8) });
            utm.SetPause(texture_cast_left, 20);

            utm.SetStandardAnimation(texture_down);

            // What happens on a hit, on death, on a change of direction and on a collision attack
            // is chosen by assigning these base-class delegates rather than by overriding methods.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            collision_attack_sound_function = CollisionAttackSoundFunction3;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            CreateStandardBody();
            // The handler is attached to the body created just above, so these two lines must stay
            // in this order.
            body.OnCollision += CollisionEventMelee;

            //@ Buff
            Enemy_Chaos_Knight_Buff buff = new Enemy_Chaos_Knight_Buff(this);
            // The knight's own buff is created with the knight as its target and applied once per
            // LoadContent call.
            uber_Misc.ApplyBuffSimple(this, buff);

        }

        public override void LoadBehaviors()
        {
            // A fresh manager is created on each call, so behaviors and spells are never added to
            // an old list.
            bm = new BehaviorManager();

            behavior_Guard = bm.AddBehavior();
            behavior_Chase = bm.AddBehavior();
            behavior_Find = bm.AddBehavior();

            // Every spell is registered with the same six tuning values, and each spell object is
            // built with this enemy as its caster plus the values false and -1.
            spell_0_Spell_Pike_Dance = bm.AddSpell(new Spell_PikeDance(this, false, -1), 1.0f, 1.5f, -1, -1, 0.0f, 1.0f);
            spell_1_Spell_Chakram_Sweep = bm.AddSpell(new Spell_ChakramSweep(this, false, -1), 1.0f, 1.5f, -1, -1, 0.0f, 1.0f);
            spell_2_Spell_Knife = bm.AddSpell(new Spell_Knife(this, false, -1), 1.0f, 1.5f, -1, -1, 0.0f, 1.0f);

            //# 0
            bm.behaviors[behavior_Guard].title = "Guard";
            // Guard wanders in random directions, checking every 0.5 s, without facing its target
            // or shooting; it hands over to Chase when inside its range bound of 8, and to Find if
            // the knight is hurt.
            bm.behaviors[behavior_Guard].maximum_distance = 8;
            bm.behaviors[behavior_Guard].next_behavior = behavior_Chase;
            bm.behaviors[behavior_Guard].ends_if_inside_range_bound = true;
            bm.behaviors[behavior_Guard].new_target_closest_hostile = true;
            bm.behaviors[behavior_Guard].can_shoot = false;
            bm.behaviors[behavior_Guard].look_at_target = false;
            bm.behaviors[behavior_Guard].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Guard].direction_check_cooldown = 0.5f;
            bm.behaviors[behavior_Guard].move_move = 0.4f;
            bm.behaviors[behavior_Guard].move_wait = 1;
            bm.behaviors[behavior_Guard].moves_regarding_target = false;
            bm.behaviors[behavior_Guard].ends_on_getting_hurt_next_behavior = behavior_Find;

            //# 1
            bm.behaviors[behavior_Chase].title = "Chase";
            // Chase ends once the target is outside its bound of 13 and returns to Guard; this
            // bound is wider than Guard's 8.
            bm.behaviors[behavior_Chase].maximum_distance = 13;
            bm.behaviors[behavior_Chase].minimum_distance = 0;
            bm.behaviors[behavior_Chase].preferred_distance = 0;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].next_behavior = behavior_Guard;
            bm.behaviors[behavior_Chase].ends_if_outside_range_bound = true;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            // While chasing, the knight zigzags by 20 degrees and, when dodging bullets, calls
            // Dodge.
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20;
            bm.behaviors[behavior_Chase].bullet_dodging = true;
            bm.behaviors[behavior_Chase].dodge_callback = Dodge;

            //# 2
            bm.behaviors[behavior_Find].title = "Find";
            bm.behaviors[behavior_Find].new_target_closest_hostile = true;
            bm.behaviors[behavior_Find].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Find].zigs = true;
            // In this setup Find is entered only through Guard's hurt transition; it ends after
            // 1.5 s and falls back to Guard.
            bm.behaviors[behavior_Find].ends_at_time = 1.5f;
            bm.behaviors[behavior_Find].next_behavior = behavior_Guard;
        }

        /// <summary>
        /// Pushes the knight sideways relative to its facing: a quarter turn is added to
        /// body.Rotation when Globals.RandomInt(2) returns 0 and subtracted otherwise. With a
        /// rotation of 0, the push points at +π/2 or −π/2 radians. The force is 500 times the
        /// current density, so the push grows with density.
        /// </summary>
        void Dodge(Behavior b)
        {
            ApplyForce(uber_Misc.GetDirectionVectorFromRadians(body.Rotation + MathHelper.PiOver2 * (Globals.RandomInt(2) == 0 ? 1 : -1)), 500 * GetCurrentDensity());
        }

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from stacking entries.
            ClearDropTable();

            // Every knight gets these three entries.
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);

            // Champions get four more entries on top of the base three, including a combiner drop
            // and a second health pack entry.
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
