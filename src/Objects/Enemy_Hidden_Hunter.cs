/*
 * Defines an enemy whose visibility depends on the mouse cursor: it fades out as the cursor,
 * converted to world space, comes closer to its body. It is fully visible once the cursor is
 * max_distance or more away. LoadContent registers sounds and the sixteen walk, cast and hurt
 * animations, all cut from one sprite sheet. It then hooks the shared hit, cast, direction and
 * death routines and creates the body last. LoadBehaviors builds one movement behavior and two
 * spells, and InitDropTable rebuilds the loot entries, adding more for champions. Draw computes
 * the visibility fraction into percent; DrawHealthbar reads that field, so the bar fades with the
 * body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using System;
using System.Collections.Generic;
using UberLibrary;
using static UberLibrary.uber_Texture;

namespace Runers.Objects
{
    class Enemy_Hidden_Hunter : Enemy
    {
        //Properties
        private float max_distance = 8.5f;
        /// <summary>
        /// Light range at full visibility; Draw multiplies it by percent every frame.
        /// </summary>
        private float regular_light_range = 50f;
        /// <summary>
        /// Visibility fraction from 0 to 1, recomputed in Draw and reused by DrawHealthbar for the
        /// bar's alpha; it starts at 1, so the bar is opaque until the first Draw.
        /// </summary>
        private float percent = 1f;

        //Spells
        private int behavior_Wander;
        /// <summary>
        /// Indices returned by the behavior manager when the two spells are registered in
        /// LoadBehaviors.
        /// </summary>
        private int spell_0_Penitence;
        private int spell_1_Mindlessness;

        /// <summary>
        /// Sets identity, stats and entity type only; textures, sounds and the physics body come
        /// later in LoadContent.
        /// </summary>
        public Enemy_Hidden_Hunter(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryHiddenHunterName;

            unique_object_id = 110;

            this.base_move_speed = 35;
            this.base_hp = 38;
            this.base_density = 1;
            this.body_size = 0.5f;
            xp = 10;
            entity_type = Enums.EntityType.Beast;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            s_hit_volume = 0.085f;
            s_attack_volume = 0.05f;
            s_die_volume = 0.085f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit3");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die3");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_attack");

            // Every animation uses the same sheet and frame parameters and differs only in its
            // Points; the walk cycles use rows 1 to 4 (down 1, left 2, right 3, up 4), each
            // stepping through frames 0, 1 and 2 of its row.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
                48, 0, 4, 11, new Vector2(16, 26),
                new Point(0, 2), new Point(1, 2), new Point(2, 2));
            // Each walk animation gets speed 0.35, the Reverse loop behavior and the movement
            // multiplier; the three other directions below repeat these settings.
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
                48, 0, 4, 11, new Vector2(16, 26),
                new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
               48, 0, 4, 11, new Vector2(16, 26),
               new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
                48, 0, 4, 11, new Vector2(16, 26),
                new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;


            //------------ Cast
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
                48, 0, 4, 11, new Vector2(16, 26),
                new Point(0, 8), new Point(1, 8), new Point(2, 8));
            // Cast animations use rows 5 to 8 (down 5, left 6, right 7, up 8) with the same loop
            // and multiplier settings, but no SetSpeed call is made for them.
            utm.animations[texture_cast_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
                48, 0, 4, 11, new Vector2(16, 26),
                new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.animations[texture_cast_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
               48, 0, 4, 11, new Vector2(16, 26),
               new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.animations[texture_cast_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
                48, 0, 4, 11, new Vector2(16, 26),
                new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.animations[texture_cast_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;


            //------------ Hurt
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
                48, 0, 4, 11, new Vector2(16, 26),
                new Point(2, 9));
            // Hurt animations are single frames from row 9 (down 0, right 1, left 2, up 3), each
            // with a pause of 10.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
                48, 0, 4, 11, new Vector2(16, 26),
                new Point(3, 9));
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
               48, 0, 4, 11, new Vector2(16, 26),
               new Point(0, 9));
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_mind", 32, 0,
                48, 0, 4, 11, new Vector2(16, 26),
                new Point(1, 9));

            utm.SetPause(texture_hurt_right, 10);

            // The downward walk cycle is the standard animation.
            utm.SetStandardAnimation(texture_down);

            // Assigns the routines run on hit, on cast, on direction change and on death; they
            // work with the sounds and textures registered above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is created last; Draw and DrawHealthbar skip their work while body is null.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A fresh manager is built on every call, so earlier behaviors and spells are dropped;
            // the indices returned follow the order of the Add calls.
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();

            spell_0_Penitence = bm.AddSpell(new Spells.Spell_Penitence(this, false, -1),
                1, 0, -1, -1, 0, 1);
            spell_1_Mindlessness = bm.AddSpell(new Spells.Spell_Mindlessness(this, false, -1),
                1, 0, -1, -1, 0, 1);

            // The movement behavior keeps a preferred distance of 12 from its target and has a
            // direction check cooldown of 0.5.
            bm.behaviors[behavior_Wander].title = "Chase";
            bm.behaviors[behavior_Wander].preferred_distance = 12;
            bm.behaviors[behavior_Wander].direction_check_cooldown = 0.5f;
        }

        /// <summary>
        /// Empty override that does not call the base, so champions get no behaviors beyond those
        /// from LoadBehaviors.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            
        }

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from piling up duplicate entries; champions get
            // four entries on top of the three shared ones.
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

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            if (!remove_me && body != null)
            {
                // The cursor is converted from screen to world coordinates so it can be compared
                // with body.Position.
                Vector2 my_input_loc = screen_source.Camera.ConvertScreenToWorld(new Vector2(screen_source.ScreenManager._input.MousePosition.X,
                    screen_source.ScreenManager._input.MousePosition.Y));
                // The clamp keeps the distance within 0 to 8.5, and a Lerp from 0 to 1 is just
                // distance / max_distance; a cursor 4.25 away gives percent 0.5, so opacity is 0.5
                // and light range is 25, while a cursor on the body gives opacity 0 and range 0.
                float distance = MathHelper.Clamp(Vector2.Distance(body.Position, my_input_loc), 0, max_distance);
                percent = MathHelper.Lerp(0.0f, 1f, distance / max_distance);
                
                utm.SetOpacity(percent);
                light.Range = regular_light_range * percent;
            }
        }

        public override void DrawHealthbar()
        {
            // The bar shows only when healthbars are enabled globally, the hunter is damaged and
            // alive, its bar is enabled and it has a body.
            if (Globals.enable_enemy_healthbars && current_hp < max_hp && !dead && hp_bar_enabled && body != null)
            {
                // Opens its own batch with the camera transform so the bar sits in world space; it
                // is closed right after drawing.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred,
                    BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                Vector2 position = MyPositionInPixels;
                // The bar starts 10 pixels left of and 18 pixels above the body's pixel position.
                position -= new Vector2(10, 18);
                // The bar's alpha is percent scaled to 0 to 255, so at percent 0.5 the lime bar is
                // drawn at alpha 127 and vanishes together with the body.
                Globals.DrawBar((int)position.X, (int)position.Y, 26, 1, current_hp / max_hp, 0,
                    null, DataLoader.UI_white_pixel, Color.Lime.ApplyAlpha((byte)(percent * 255)),
                    true, screen_source.ScreenManager.SpriteBatch);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
