/*
 * Defines an imp enemy whose constructor fixes its stats and whose LoadContent loads death and hit
 * sounds, registers walk, cast and hurt animations for four directions from the single sheet
 * enemies/imp/imp_water, assigns handler functions, then creates the body and light. LoadBehaviors
 * builds a fresh BehaviorManager holding one chase behavior and one spell, Spell_AquaDevils, and
 * InitDropTable rebuilds the drop list, adding extra entries only when is_champion is set. The
 * animation handles, sounds and handler fields it fills are not declared here, so they come from
 * the Enemy hierarchy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using static UberLibrary.uber_Texture;
using Runers.Utilities;
using Runers.ScreenSystem;
using Krypton.Lights;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Aqua_Imp : Enemy
    {
        /// <summary>
        /// The base constructor runs first with the screen and id override, so every assignment
        /// below replaces whatever value it gave those fields; unique_object_id ends up 42 whatever
        /// override is passed in.
        /// </summary>
        public Enemy_Aqua_Imp(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryAquaImpName;
            unique_object_id = 42;
            base_move_speed = 38f;
            base_hp = 18f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 5f;

            entity_type = EntityType.Demon;

            shadow_size = ShadowSize.s16;

            shadow_offset_pixels = new Vector2(0, 11);
        }

        public override void LoadContent()
        {
             
            // Calling the base first means the sounds, animations and handler fields set
            // afterwards take precedence over any the base method assigns.
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die3");

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hit3");

            // Each walk animation takes three cells that share their second coordinate and step
            // the first from 0 to 2; left uses 1, up 3, down 0 and right 2, each at speed 0.35
            // with reverse looping and the movement multiplier.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(0, 1),new Point(1, 1),new Point(2, 1)});
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Cast animations get no SetSpeed call, unlike the walk ones, so they keep whatever
            // speed RegisterAnimation leaves; their cells use second coordinate 8 for up, 7 right,
            // 5 down and 6 left.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
            utm.animations[texture_cast_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Hurt animations are single cells, all with second coordinate 10 (first coordinate 1
            // left, 3 up, 0 down, 2 right), each given a pause of 10 instead of a speed.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(1, 10) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(3, 10) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(0, 10) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_water", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                new Point[] { new Point(2, 10) });
            utm.SetPause(texture_hurt_right, 10);

            // The down-walk animation becomes the standard one; its handle is already set because
            // it was registered above.
            utm.SetStandardAnimation(texture_down);


            on_hit_sound_function = OnHitSoundFunction3;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            on_hit_texture_function = OnHitTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();
            // The light's third argument is 16 here against 50 for the Spiteful Witch, and its
            // colour is white.
            LoadLight(screen_source, screen_source.mLightTexture, 16, Color.White,1,1, ShadowType.Illuminated, true, true);
        }

        /// <summary>
        /// Holds the index AddBehavior returns, which is the key used to reach this behavior in
        /// bm.behaviors.
        /// </summary>
        int behavior_0_Chase;

        public override void LoadBehaviors()
        {
            // A new BehaviorManager is made on each call, so behaviors from an earlier call are
            // not kept in bm.
            bm = new BehaviorManager();



            behavior_0_Chase = bm.AddBehavior();
            // The index AddSpell returns is not kept, since nothing here changes the spell after
            // adding it.
            bm.AddSpell(new Spell_AquaDevils(this, false, -1), 1f,0f,-1f,-1f,  0f, 1f, null);
            // Compared with the Spiteful Witch, this behavior sets look_at_target false rather
            // than true, a preferred distance of 4 rather than 8, and is the only one of the two
            // to set direction_check_cooldown.
            bm.behaviors[behavior_0_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_0_Chase].look_at_target = false;
            bm.behaviors[behavior_0_Chase].zigs = true;
            bm.behaviors[behavior_0_Chase].zig_degrees = 20;
            bm.behaviors[behavior_0_Chase].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_0_Chase].preferred_distance = 4;
            bm.behaviors[behavior_0_Chase].direction_check_cooldown = 0.2f;


        }

        public override void InitDropTable()
        {
            // Clearing first keeps a repeated call from stacking a second copy of these entries on
            // the table.
            ClearDropTable();

            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            // Champions keep the three common entries and gain four more, seven in all; the first
            // arguments then sum to 80 (5+5+10 plus 40+10+5+5) instead of 20.
            if (is_champion)
            {
                drop_table.AddEntry(40, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

    }
}
