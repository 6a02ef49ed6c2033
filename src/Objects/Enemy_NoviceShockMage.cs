/*
 * Defines the Novice Shock Mage, a runic-mage enemy with a light-green light whose range pulses up
 * and down on every update. The constructor sets its stats and creates the light. LoadContent
 * registers its sounds, its directional walk, hurt and cast animations, and its texture and sound
 * hooks, then builds the body. LoadBehaviors gives it one spark spell and one behavior that keeps
 * it at a set distance from the nearest hostile. InitDropTable builds its loot table, and Update
 * animates the light before running the base update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using UberLibrary;
using Krypton;
using Krypton.Lights;
using ProjectMercury;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_NoviceShockMage : Enemy
    {
        /// <summary>
        /// The light is created here at range 50. Update later reads and changes light.Range, so
        /// the light must exist before the first update.
        /// </summary>
        public Enemy_NoviceShockMage(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = "Novice Shock Mage";
            unique_object_id = 9;
            base_move_speed = 20f;
            base_hp = 17f;
            base_density = 1.0f;
            body_size = 0.5f;
            xp = 5;
            entity_type = Utilities.Enums.EntityType.RunicMage;
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightGreen);
        }

        /// <summary>
        /// Calls base.LoadContent first, then sets the mage's particles, sounds, animations and
        /// hooks, and creates the body last.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle(@"particles/xml/enemy_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // Walk animations use three cells from one row of the sheet. They loop with
            // LoopBahvior.Reverse, and use_movement_multiplier is set on each, at speed 0.55.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(0,5), new Point(1,5), new Point(2,5) });
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(0,7), new Point(1,7), new Point(2,7) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(0,4), new Point(1,4), new Point(2,4) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(0,6), new Point(1,6), new Point(2,6) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt poses are single cells on row 8 of the sheet, held with a pause of 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(1,8) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(3,8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(0,8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(2,8) });
            utm.SetPause(texture_hurt_right, 10);

            // Cast poses are single cells on row 9, held with a pause of 20. The column order here
            // differs from the hurt poses.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(3,9) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(2,9) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(0,9) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new [] { new Point(1,9) });
            utm.SetPause(texture_cast_left, 20);

            // Makes the downward walk the default animation.
            utm.SetStandardAnimation(texture_down);

            // The hooks match the Hunter's: three-variant hit and death sounds and four-direction
            // hurt, cast and walk sprites.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            // Creates the body but attaches no collision or separation handler in this method.
            CreateStandardBody();

        }

        /// <summary>
        /// Registers the spark spell first and then one behavior. Because only one behavior is
        /// added, it is reached with the literal index 0.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            bm.AddSpell(new Spells.Spell_Spark(this, false, -1), 1f, 0.5f, -1f, -1f, 00f, 1f, null);
            bm.AddBehavior();
            // The mage turns toward the closest hostile, moves relative to it, and strafes once at
            // its preferred distance of 20.
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].strafe_if_in_preffered_distance = true;
            bm.behaviors[0].preferred_distance = 20;
        }

        /// <summary>
        /// Inits the A non set drop table.
        /// </summary>
        public override void InitDropTable()
        {
            // Clears the table, then adds entries with values 5, 5 and 10. A champion adds five
            // more, including two combiner entries with arguments 3 and 2.
            ClearDropTable();
            drop_table.AddEntry( 5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry( 5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);
            if (is_champion)
            {
                drop_table.AddEntry( 5, DropTable.DropCombiner, 3);
                drop_table.AddEntry(45, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry( 5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry( 5, DropTable.DropHealthpack);
            }
        }

        /// <summary>
        /// Pulses the light range by a fixed 0.2 per call, not scaled by elapsed time. Because the
        /// range changes even on the call that flips direction, it overshoots both bounds. Starting
        /// at 55.0 and rising, the range goes 55.2 and then 55.4 before the direction flips. It
        /// then falls to about 49.8 before rising again.
        /// </summary>
        public override void Update(RunersTime time)
        {
            if (lightFlickerUp)
            {
                if (light.Range > 55f)
                    lightFlickerUp = false;
                light.Range += .2f;
            }
            else
            {
                if (light.Range <= 50f)
                    lightFlickerUp = true;
                light.Range -= .2f;
            }
            // Runs the base update after the light has been adjusted.
            base.Update(time);
        }
    }
}
