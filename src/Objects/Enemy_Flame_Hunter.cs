/*
 * Defines a beast enemy that alternates between two behaviors: chasing with a dash spell, then
 * moving to a random room point to drop a mine before chasing again. LoadBehaviors creates the
 * BehaviorManager and stores the behavior and spell indexes it returns in fields. LoadContent
 * reads bm and one of those indexes, so it depends on LoadBehaviors having run first. Update flips
 * the chase zigzag side at random intervals. The combustion zone spell is registered as an
 * on-death spell cast at the hunter's own position, and each landed hit applies a bite buff.
 */
using System;
using System.Collections.Generic;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using UberLibrary;
using static Runers.Utilities.Enums;
using FarseerPhysics.Dynamics;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;

namespace Runers.Objects
{
    class Enemy_Flame_Hunter : Enemy
    {
        /// <summary>
        /// Indexes returned by bm.AddBehavior; they address bm.behaviors and link the two behaviors
        /// to each other.
        /// </summary>
        int behavior_Chase;
        int behavior_LayMine;

        /// <summary>
        /// Indexes into bm.spells returned by bm.AddSpell. The dummy spell serves only as the
        /// signal that ends Chase and switches to Lay Mine.
        /// </summary>
        int spell_0_Blazing_Dash;
        int spell_1_Hellfire_Enchantment;
        int spell_2_Elemental_Mine;
        int spell_3_Combustion_Zone;
        int spell_4_Dummy;

        /// <summary>
        /// Zigzag timer state: the time of the last flip and the wait passed to has_time_expired
        /// before the next flip. The first flip comes once 1 has elapsed past TimeSpan.Zero.
        /// </summary>
        TimeSpan last_zig_change_time = TimeSpan.Zero;
        float next_zig_change_time = 1f;

        /// <summary>
        /// The constructor sets only data fields; the body, textures, sounds and behaviors are
        /// created later in LoadContent and LoadBehaviors.
        /// </summary>
        public Enemy_Flame_Hunter(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryFlameHunterName;

            unique_object_id = 103;
            base_move_speed = 35f;
            base_hp = 30f;
            base_density = 1f;
            body_size = .5f;

            xp = 8.5f;

            entity_type = EntityType.Beast;

            // Widened bound for the fire rune component, as the wind hunter does for its own.
            component_bounds[(int)Runes.Fire] = new Point(-10, 100);
        }

        /// <summary>
        /// base.LoadContent runs first. Sounds, animations, the body and callbacks follow, and the
        /// spell list is replaced with an empty one.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle(@"particles/xml/enemy_die");
            spells = new List<Spell>();
            s_hit_volume = .085f;
            s_attack_volume = .05f;
            s_die_volume = .085f;

            //load sounds
            s_hit1 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_hit3");

            s_die1 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_die3");

            s_attack1 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_attack");

            //animation textures
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32 * 1, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] {new Point(0,2), new Point(1,2), new Point(2,2)});
            // Each walk direction uses three frames whose second coordinate is 2 for left, 4 for
            // up, 1 for down and 3 for right. All of them play at speed .35 with Reverse looping
            // and the movement multiplier.
            utm.SetSpeed(texture_left, .35f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32 * 1, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] {new Point(0,4), new Point(1,4), new Point(2,4) });
            utm.SetSpeed(texture_up, .35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32 * 1, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, .35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32 * 1, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, .35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Cast animations use second coordinates 8 up, 7 right, 5 down and 6 left. Unlike the
            // walk set, no SetSpeed call follows them.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Hurt poses are single frames with second coordinate 9, each held with SetPause(…,
            // 10).
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(3, 9) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/hunter/Hunter_Fire", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(1, 9) });
            utm.SetPause(texture_hurt_right, 10);

            // Facing down is the default pose.
            utm.SetStandardAnimation(texture_down);

            // These delegates select the three-sound hit and die helpers and the four-direction
            // texture helpers, matching the three hit sounds, three die sounds and four directions
            // registered above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            collision_attack_funtion = CollisionAttackFunctionStandard;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            // The collision handlers need the body that CreateStandardBody assigns, so these calls
            // must stay in this order.
            CreateStandardBody();
            body.OnCollision +=CollisionEventMelee;
            body.OnSeparation +=SeparationEvent;

            // This reads bm.spells, so bm and spell_3_Combustion_Zone must already be set by
            // LoadBehaviors; otherwise bm is unset here.
            death_function = DeathFunction.CastOnSelfPosition;
            on_death_spells.Add(bm.spells[spell_3_Combustion_Zone].spell);

            // The same buff instance, with this enemy as its source, is listed for every on-hit
            // application.
            applies_on_hit.Add(new Enemy_Flame_Hunter_Bite_Buff(this));
        }
        /// <summary>
        /// A fresh BehaviorManager is created each call, so anything registered on an earlier bm is
        /// dropped.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Chase = bm.AddBehavior();
            behavior_LayMine = bm.AddBehavior();

            // Each AddSpell call returns the index used below. The dash and dummy spells pass -1
            // as the third numeric argument, while the other three pass 7.
            spell_0_Blazing_Dash = bm.AddSpell(new Spell_BlazingDash(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            spell_1_Hellfire_Enchantment = bm.AddSpell(new Spell_HellfireEnchantment(this, false, -1), 1, 0, 7, -1, 0, 1, null);
            spell_2_Elemental_Mine = bm.AddSpell(new Spell_Elemental_Mine(this, false, -1), 1, 0, 7, -1, 0, 1, null);
            spell_3_Combustion_Zone = bm.AddSpell(new Spell_CombustionZone(this, false, -1), 1, 0, 7, -1, 0, 1, null);
            spell_4_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1, 0, -1, -1, 0, 1, null);

            // Chase may cast the dash and the dummy, zigzagging by 20 degrees. Update flips the
            // sign of zig_preference at random intervals.
            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Blazing_Dash);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_4_Dummy);
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20;
            bm.behaviors[behavior_Chase].zig_preference = .6f;
            bm.behaviors[behavior_Chase].direction_check_cooldown = .5f;

            // Casting the dummy ends Chase and hands control to Lay Mine, so the dummy's cooldown,
            // set below, paces how often the hunter goes to lay a mine.
            bm.behaviors[behavior_Chase].ends_on_specific_spell_shoot = spell_4_Dummy;
            bm.behaviors[behavior_Chase].ends_on_spell_shoot_next_behavior = behavior_LayMine;

            // Lay Mine may cast the hellfire enchantment and picks a random hostile Hittable as
            // its target, with .5 check cooldowns for target and direction. Coming within .4 of
            // the move point returns control to Chase.
            bm.behaviors[behavior_LayMine].title = "Lay Mine";
            bm.behaviors[behavior_LayMine].can_shoot_spells.Add(spell_1_Hellfire_Enchantment);
            bm.behaviors[behavior_LayMine].new_target_is_class_type = typeof(Hittable);
            bm.behaviors[behavior_LayMine].new_target_random_hostile = true;
            bm.behaviors[behavior_LayMine].new_target_closest_hostile = false;
            bm.behaviors[behavior_LayMine].find_direction_every_step = true;
            bm.behaviors[behavior_LayMine].direction_check_cooldown = .5f;
            bm.behaviors[behavior_LayMine].target_check_cooldown = .5f;
            bm.behaviors[behavior_LayMine].move_to_point_distance_to_trigger = .4f;
            bm.behaviors[behavior_LayMine].move_to_point_reached_next_behavior = behavior_Chase;
            // StartLay runs when this behavior begins and LayMine when it ends, so the mine lands
            // wherever the hunter stands as it leaves Lay Mine.
            bm.behaviors[behavior_LayMine].arriving_callback = StartLay;
            bm.behaviors[behavior_LayMine].departing_callback = LayMine;

            //=============================================================================
            //	Spell Changes
            //============================================================================
            bm.spells[spell_0_Blazing_Dash].spell.base_cooldown_modifier = .1f;
            // These changes act on the spell instances held by bm, so they must come after the
            // AddSpell calls.
            bm.spells[spell_0_Blazing_Dash].spell.rune_levels[1] = 15;

            bm.spells[spell_2_Elemental_Mine].spell.duration = 3.0f;

            (bm.spells[spell_4_Dummy].spell as Spell_Dummy).SetCooldown(10);
        }

        /// <summary>
        /// No champion-specific behaviors are added; champions differ here only by the extra drop
        /// entries in InitDropTable.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
        }
        void StartLay(Behavior b)
        {
            // RandomPointInRoom(.5f) in the current room becomes the destination, and the target
            // is cleared.
            b.move_to_point = screen_source.current_room.RandomPointInRoom(.5f);
            b.target = null;
        }
        void LayMine(Behavior b)
        {
            // The mine is aimed at the hunter's own position. ShootSpellOverride forces the cast
            // because Lay Mine's can_shoot_spells list does not include the mine spell.
            b.cursor_point = body.Position;
            bm.ShootSpellOverride(b, spell_2_Elemental_Mine);
        }
        public override void InitDropTable()
        {
            // The table is cleared first, so calling this again rebuilds the entries rather than
            // stacking them. Champions get four entries on top of the three base ones.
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
        public override void Update(RunersTime time)
        {
            // After the base update, the sign of Chase's zig_preference flips each time the random
            // wait expires. For example, .6 becomes -.6 and then .6 again, with each new wait
            // drawn between .5 and 2.5.
            base.Update(time);

            //do zigs
            if (uber_Misc.has_time_expired(next_zig_change_time, last_zig_change_time, time))
            {
                last_zig_change_time = time.gameTime;
                next_zig_change_time = Globals.RandomFloatBetween(.5f, 2.5f);
                bm.behaviors[behavior_Chase].zig_preference *= -1;
            }
        }
    }
}
