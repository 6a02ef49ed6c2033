/*
 * Sets up a humanoid enemy in stages. The constructor fixes its stats. LoadContent registers the
 * sounds, a death particle, twelve animations cut from one sprite sheet, the base-class hooks, the
 * body and a light. LoadBehaviors builds one wander behavior and one Shadow Bats spell.
 * InitDropTable rebuilds its loot. The two index fields hold what bm returns in LoadBehaviors and
 * are used right there to reach the new entries.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers
{
    namespace Objects
    {
        class Enemy_Bat_Witch : Enemy
        {
            /// <summary>
            /// Indices returned by bm.AddBehavior and bm.AddSpell; they refer only to the
            /// BehaviorManager created in LoadBehaviors.
            /// </summary>
            private int behavior_Wander;
            private int spell_ShadowBats;
            
            /// <summary>
            /// Only plain stat fields are set here; assets, animations, body and behaviors are left
            /// to LoadContent and LoadBehaviors.
            /// </summary>
            public Enemy_Bat_Witch(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
                : base(source, unique_id_override)
            {
                name = GameText.BeastiaryLibraryBatWitchName;
                unique_object_id = 83;
                base_move_speed = 30f;
                base_hp = 31;
                base_density = 1f;
                body_size = .5f;
                xp = 9;
                entity_type = Utilities.Enums.EntityType.Humanoid;

                shadow_size = ShadowSize.s16;
                // Shifts the shadow 13 pixels down from the object's position, since screen Y
                // grows downward in XNA.
                shadow_offset_pixels = new Vector2(0, 13);
            }

            public override void LoadContent()
            {
                // Base content loads first, so the sounds, textures and hooks assigned below
                // replace whatever the base set.
                base.LoadContent();

                particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

                s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die1");
                s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die2");
                s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die3");
                // Death sounds play at 0.15 and hit sounds at 0.2, each picked from a set of
                // three.
                s_die_volume = .15f;

                s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit1");
                s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit2");
                s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit3");
                s_hit_volume = .2f;

                // Walking animations share the same sheet and layout arguments and differ only in
                // the three Points, whose second coordinate picks the row: 2 left, 4 up, 1 down
                // and 3 right.
                texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(0, 2), new Point(1, 2), new Point(2, 2));
                utm.SetSpeed(texture_left, .35f);
                // Every walking direction gets the same three settings: speed 0.35, the Reverse
                // loop behavior and the movement multiplier.
                utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_left].use_movement_multiplier = true;

                texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(0, 4), new Point(1, 4), new Point(2, 4));
                utm.SetSpeed(texture_up, .35f);
                utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_up].use_movement_multiplier = true;

                texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(0, 1), new Point(1, 1), new Point(2, 1));
                utm.SetSpeed(texture_down, .35f);
                utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_down].use_movement_multiplier = true;

                texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(0, 3), new Point(1, 3), new Point(2, 3));
                utm.SetSpeed(texture_right, .35f);
                utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_right].use_movement_multiplier = true;

                // Casting uses rows 8 up, 7 right, 5 down and 6 left; unlike walking, these get no
                // SetSpeed call and keep the speed RegisterAnimation gives them.
                texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(0, 8), new Point(1, 8), new Point(2, 8));
                utm.animations[texture_cast_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_cast_up].use_movement_multiplier = true;

                texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(0, 7), new Point(1, 7), new Point(2, 7));
                utm.animations[texture_cast_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_cast_right].use_movement_multiplier = true;

                texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(0, 5), new Point(1, 5), new Point(2, 5));
                utm.animations[texture_cast_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_cast_down].use_movement_multiplier = true;

                texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(0, 6), new Point(1, 6), new Point(2, 6));
                utm.animations[texture_cast_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_cast_left].use_movement_multiplier = true;

                // Hurt animations each take a single Point from row 9, in columns 2 left, 3 up, 0
                // down and 1 right, with a pause of 10 set on each.
                texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(2, 9));
                utm.SetPause(texture_hurt_left, 10);
                texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(3, 9));
                utm.SetPause(texture_hurt_up, 10);
                texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(0, 9));
                utm.SetPause(texture_hurt_down, 10);
                texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/bat_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20), new Point(1, 9));
                utm.SetPause(texture_hurt_right, 10);

                // The down-facing walk is the standard animation.
                utm.SetStandardAnimation(texture_down);

                // The hooks are assigned after all twelve texture indices above exist.
                on_hit_sound_function = OnHitSoundFunction3;
                on_hit_texture_function = OnHitTextureFunction4D;
                spell_cast_texture_function = SpellCastTextureFunction4DTimed;
                update_direction_texture_function = UpdateDirectionTextureFunction4D;
                die_sound_function = DieSoundFunction3;
                CreateStandardBody();
                // Attaches a light-yellow light with range 50 to the enemy.
                LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);
            }

            public override void LoadBehaviors()
            {
                // A fresh BehaviorManager is created on each call, so indices from any earlier
                // call no longer apply.
                bm = new Utilities.BehaviorManager();

                behavior_Wander = bm.AddBehavior();
                spell_ShadowBats = bm.AddSpell(new Spells.Spell_ShadowBats(this, false, -1), 1f, 0f, -1f, -1f);

                // Wander targets the closest hostile, faces it and moves relative to it. Within
                // the preferred distance of 12 it strafes, and it zigzags by 20 degrees.
                bm.behaviors[behavior_Wander].look_at_target = true;
                bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
                bm.behaviors[behavior_Wander].moves_regarding_target = true;
                bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
                bm.behaviors[behavior_Wander].preferred_distance = 12f;
                bm.behaviors[behavior_Wander].zigs = true;
                bm.behaviors[behavior_Wander].zig_degrees = 20f;
            }
            
            public override void InitDropTable()
            {
                // Clearing first means a repeat call rebuilds the table instead of appending a
                // second copy of each entry.
                ClearDropTable();
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(10, DropTable.DropHealthpack);

                // Champions keep the three base entries and get five more appended, including
                // combiner drops with arguments 3 and 2.
                if (is_champion)
                {
                    drop_table.AddEntry(20, DropTable.DropCombiner, 3);
                    drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                    drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                    drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                    drop_table.AddEntry(5, DropTable.DropHealthpack);
                }
            }    
        }    
    }
}
