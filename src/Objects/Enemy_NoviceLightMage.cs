/*
 * Defines one enemy type: a light-carrying mage whose stats and light are set in the constructor,
 * and whose sounds, sprite animations and physics body are registered in LoadContent.
 * LoadBehaviors gives it one behavior that targets the closest hostile, holds distance and casts
 * Spell_MagicMissile. InitDropTable builds its loot, with extra entries for champions. Update
 * makes the attached light pulse before handing off to the Enemy base update.
 */
using System;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_NoviceLightMage : Enemy
    {
        public Enemy_NoviceLightMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // These base_* values, body_size and base_density are read later by the base class,
            // for example by CreateStandardBody at the end of LoadContent, so they must be set
            // here in the constructor.
            name = "Novice Light Mage";

            unique_object_id = 1;

            base_move_speed = 20f;
            base_hp = 17f;

            base_density = 1f;
            body_size = 0.5f;

            xp = 5;

            entity_type = Enums.EntityType.RunicMage;
            // The light starts with range 50, the lower bound of the pulse that Update runs
            // between 50 and 55.
            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.LightYellow, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true);
        }

        public override void LoadContent()
        {
            // The base class loads its shared content first; everything below only adds this
            // enemy's assets on top of it.
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // All sixteen animations cut the same sheet with the same arguments and the same
            // origin (14, 32). Each Point names a frame, and the second coordinate picks the row:
            // 4 down, 5 left, 6 right, 7 up, 8 hurt and 9 cast.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            // Every walk animation gets speed 0.55, the Reverse loop behavior over its three
            // frames and use_movement_multiplier, so all four directions animate alike.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt and cast poses are single frames held with SetPause: 10 for hurt and 20 for
            // cast.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(1, 8) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);

            // The down-facing walk is the animation used as the standard one.
            utm.SetStandardAnimation(texture_down);

            // These delegates are suffixed 3 and 4D to match what was registered above: three die
            // and three hit sounds, and four directional textures for walking, hurt and cast.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // Runs last, after base.LoadContent and the animation setup, and uses body_size 0.5
            // and density 1 from the constructor.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A fresh BehaviorManager replaces any earlier one. AddBehavior must run before
            // behaviors[0] is used below.
            bm = new BehaviorManager();
            bm.AddBehavior();
            bm.AddSpell(new Spell_MagicMissile(this, false, -1), 1f, 1f, -1f, -1f, 0f);
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].strafe_if_in_preffered_distance = true;
            // When the target is within 20 units, strafe_if_in_preffered_distance makes the mage
            // sidestep instead of closing in.
            bm.behaviors[0].preferred_distance = 20f;
        }

        public override void InitDropTable()
        {
            // Clearing first means a second call rebuilds the table rather than stacking duplicate
            // entries.
            ClearDropTable();
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));

            drop_table.AddEntry(10, DropTable.DropHealthpack);
            // Champions keep all the base entries and get these added, so a champion has eight
            // entries in total against three for a normal mage.
            if (is_champion)
            {
                drop_table.AddEntry(20, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        /// <summary>
        /// The light range moves 0.2 per update. It turns around one step past each bound, because
        /// the flag flips before the step is applied. Going up, a range above 55 such as 55.2 sets
        /// the flag false and still steps to 55.4. Going down, 50 sets it true and steps to 49.8.
        /// </summary>
        public override void Update(RunersTime time)
        {
            if(lightFlickerUp)
            {
                if(light.Range > 55)
                {
                    lightFlickerUp = false;
                }

                light.Range+=0.2f;
            }
            else
            {
                if(light.Range <= 50)
                {
                    lightFlickerUp = true;
                }
                
                light.Range-=0.2f;
            }
            
            // The light is adjusted before the base update runs each frame.
            base.Update(time);
        }
    }
}
