/*
 * Defines an enemy type whose constructor sets its base stats and attaches a light. LoadContent
 * registers its sounds, death particle and twelve animations from one sprite sheet, then points
 * the base class's hit, cast, direction and death callbacks at the matching variants before
 * building the body. LoadBehaviors gives it a single behavior that casts a droplet spell while
 * facing, approaching and strafing the closest hostile. InitDropTable rebuilds its loot entries.
 * Update makes the light's range pulse up and down before running the base update.
 */
using System;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_NoviceWaterMage : Enemy
    {
        public Enemy_NoviceWaterMage(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Novice Water Mage";
            // The literal 005 is plain decimal 5, since C# has no octal literals.
            unique_object_id = 005;
            base_move_speed = 20f;
            base_hp = 17f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 5f;
            entity_type = EntityType.RunicMage;
            // The starting range of 50 is the lower turning point of the flicker in Update.
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightSkyBlue, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true);
        }

        public override void LoadContent()
        {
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

            // All twelve animations pass the same sheet path and the same layout arguments. They
            // differ only in their frame points: each walking set uses three points that share a
            // second coordinate, and each hurt or cast set uses one point.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 5), new Point(1, 5), new Point(2, 5)});
            utm.SetSpeed(texture_left, 0.55f);
            // The three walking animations get the same speed, loop behavior and
            // movement-multiplier flag, so changing one direction without the others makes them
            // play differently.
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 7), new Point(1, 7), new Point(2, 7)});
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 4), new Point(1, 4), new Point(2, 4)});
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 6), new Point(1, 6), new Point(2, 6)});
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(1, 8)});
            // Hurt and cast poses are single frames held with SetPause. The cast poses pass 20,
            // twice the hurt value of 10.
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(3, 8)});
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 8)});
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(2, 8)});
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(3, 9)});
            utm.SetPause(texture_cast_up, 20);
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(2, 9)});
            utm.SetPause(texture_cast_right, 20);
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 9)});
            utm.SetPause(texture_cast_down, 20);
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(1, 9)});
            utm.SetPause(texture_cast_left, 20);

            // The down-facing walk is registered as the standard animation.
            utm.SetStandardAnimation(texture_down);

            // These assignments choose the three-sound and four-direction variants, which match
            // the three death sounds, three hit sounds and four directional texture sets
            // registered above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is created last, after base.LoadContent and after every texture and
            // callback above has been set.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A new manager is built on each call, so any earlier behaviors and spells are
            // dropped.
            bm = new BehaviorManager();
            bm.AddBehavior();
            bm.AddSpell(new Spell_Droplet(this, false, -1),        1f,   1.5f, -1f, -1f,     0f, 1.0f);
            // Index 0 is the behavior that AddBehavior just created, because the manager is new
            // and holds nothing else.
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].strafe_if_in_preffered_distance = true;
            // With strafing enabled, this distance of 15 is where the mage strafes instead of
            // closing in.
            bm.behaviors[0].preferred_distance = 15f;
        }

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from piling up duplicate entries.
            this.ClearDropTable();
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
            drop_table.AddEntry(10, DropTable.DropHealthpack);
            // Champions keep the three base entries and gain five more: two combiner entries, two
            // more rune entries and a second healthpack entry.
            if (is_champion)
            {
                drop_table.AddEntry(15, DropTable.DropCombiner, 3);
                drop_table.AddEntry(35, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
        public override void Update(RunersTime time)
        {
            // The range moves 0.2 on each Update call, regardless of elapsed time. The flag flips
            // before that frame's step, so the step still overshoots once. Going up, 55.2 is above
            // 55, so the flag flips but the range still reaches 55.4. Going down, it reaches 50.0,
            // flips, and still drops to 49.8. The range therefore swings between about 49.8 and
            // 55.4.
            if (lightFlickerUp)
            {
                if (light.Range > 55f)
                {
                    lightFlickerUp = false;
                }
                light.Range += 0.2f;
            }
            else
            {
                if (light.Range <= 50f)
                {
                    lightFlickerUp = true;
                }
                light.Range -= 0.2f;
            }

            base.Update(time);
        }
    }
}
