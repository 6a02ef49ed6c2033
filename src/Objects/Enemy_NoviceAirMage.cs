/*
 * Builds one enemy kind, an air-casting mage. The constructor sets its stats and gives it a light.
 * LoadContent registers its death and hit sounds and its four-direction walk, hurt and cast
 * animations from one sprite sheet, then plugs the base class's shared handlers in as its
 * callbacks and creates its body. LoadBehaviors gives it one spell and one behavior that turns
 * toward the closest hostile and keeps a set distance from it. InitDropTable rebuilds its drops,
 * adding entries for champions. Update makes the light pulse before the base update runs.
 */
using System;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_NoviceAirMage : Enemy
    {
        public Enemy_NoviceAirMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Every instance gets these same values. unique_object_id is fixed at 6 for every
            // instance, unlike unique_id_override, which each caller passes to the base
            // constructor.
            name                    = "Novice Air Mage";
            unique_object_id        = 6;
            base_move_speed         = 20;
            base_hp                 = 17;
            base_density            = 1f;
            body_size               = 0.5f;
            xp                      = 5;
            entity_type             = EntityType.RunicMage;

            // Update later moves light.Range up and down between about 50 and 55.
            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1f, 1f, ShadowType.Illuminated, true);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die        = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_die1              = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1"); 
            s_die2              = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3              = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume        = 0.8f;
            s_hit1              = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2              = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3              = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume        = 0.8f;

            // Every animation reads the same sheet with the same layout arguments and origin (14,
            // 32). Only the Point list changes, and it picks the cells that make up the animation.
            // Each walk direction uses three cells that share the Points' second value: 5 left, 7
            // up, 4 down, 6 right.
            texture_left         = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            // The four walk animations all use the same speed, Reverse loop behavior and movement
            // multiplier. Change them together or the directions will animate differently.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up           = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down         = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right        = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt and cast poses are one cell each, held with SetPause: 10 for hurt, 20 for cast.
            // In both rows the Point's first value maps the same way: 0 down, 1 left, 2 right, 3
            // up.
            texture_hurt_left    = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(1, 8) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up      = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down    = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right   = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            // The cast poses come from the row after the hurt poses, and the pause is twice as
            // long.
            texture_cast_up      = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);
            texture_cast_right   = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);
            texture_cast_down    = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);
            texture_cast_left    = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                                                new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);


            // The down-facing walk is the default animation.
            utm.SetStandardAnimation(texture_down);
            // The shared base-class handlers for three sounds and four directions become this
            // enemy's callbacks, set only after every sound and texture field above is filled. The
            // body is created last.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // Each call creates a new manager and drops any earlier behaviors and spells.
            bm = new BehaviorManager();

            // Air Wave is the only spell this enemy is given, and its owner is this enemy.
            bm.AddSpell(new Spell_AirWave(this, false, -1), 1f, 1.5f, -1f, -1f, 0f, 1f, null );

            // The manager was just created, so this behavior is at index 0, which the lines below
            // use.
            bm.AddBehavior();
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].strafe_if_in_preffered_distance = true;
            // Distance kept from the target; the strafe flag above applies once the mage is at
            // this distance.
            bm.behaviors[0].preferred_distance = 20;
        }

        public override void InitDropTable()
        {
            // Clearing first means repeat calls, for example after is_champion changes, do not
            // stack duplicate entries.
            ClearDropTable();

            // Every mage gets two rune entries and one health pack entry. A champion also gets the
            // entries below, so rune 0 and the health pack each appear twice in its table.
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));          // rune 1
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(0));          // rune 0

            drop_table.AddEntry(10f, DropTable.DropHealthpack);             // Health pack

            if (is_champion)
            {
                // Only champions have combiner entries.
                drop_table.AddEntry(10, DropTable.DropCombiner, 3);
                drop_table.AddEntry(40, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));          // rune 0
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));          // rune 2

                drop_table.AddEntry(5f, DropTable.DropHealthpack);             // Health pack
            }
        }

        public override void Update(RunersTime time)
        {
            // Range changes by a fixed 0.2 on each Update call, whatever time has passed. The
            // direction flag flips before the step is applied, so one more step goes the old way.
            // Rising past 55 (to about 55.2), it climbs once more to about 55.4 and then falls;
            // falling to 50 or below, it drops once more before rising again.
            if (lightFlickerUp)
            {
                if (light.Range > 55) { lightFlickerUp = false; }
                light.Range += 0.2f;
            }
            else
            {
                if (light.Range <= 50) { lightFlickerUp = true; }
                light.Range -= 0.2f;
            }

            // The light is adjusted before the base update runs.
            base.Update(time);
        }
    }
}
