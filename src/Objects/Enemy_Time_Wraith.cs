/*
 * Runs a slow, sturdy abomination enemy that keeps its distance from the closest hostile and
 * carries three time-themed spells in its behavior manager. LoadContent registers a rat sound set,
 * four walking animations and four single-frame hurt poses from one sheet, a plain physics body,
 * and a light whose range is automated in Wave mode. LoadBehaviors adds one movement behavior and
 * registers the three spells with identical settings. InitDropTable rebuilds the drop entries and
 * appends extra ones for champions.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects {
    class Enemy_Time_Wraith : Enemy {

//---------------------------------------------------------------- Declarations
        // BEHAVIOR
        int behavior_Wander;

        // SPELLS
        int spell_Delay_Decay;
        /// <summary>
        /// Handles returned by bm.AddSpell. They are stored here but not read again in this class.
        /// </summary>
        int spell_Time_Flux;
        int spell_Time_Bubble;

//===============================================================================
//  CONSTRUCTORS / INITIALIZORS
//===============================================================================

        public Enemy_Time_Wraith(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
            name = GameText.BeastiaryLibraryTimeWraithName;
            unique_object_id = 35;
            // Slowest of these enemies at 20, offset by 24 base hp. No damage value is set here.
            base_move_speed = 20f;
            base_hp = 24f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 6f;
            entity_type = EntityType.Abomination;
        }

        public override void LoadContent() {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // SOUNDS ------------------------------------------------------------
            s_hit_volume = 0.085f;
            // One die sample is registered, matching the DieSoundFunction1 hook chosen below.
            s_die_volume = 0.09f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_die1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_attack");

            // TEXTURES/ANIMATIONS -----------------------------------------------
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/wraith/time_wraith", 32, 32, 4, 4, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 3), new Microsoft.Xna.Framework.Point(1, 3), new Microsoft.Xna.Framework.Point(2, 3), new Microsoft.Xna.Framework.Point(1, 3) });
            // On this sheet of 32x32 frames, left uses row 3, up row 1, down row 0 and right row
            // 2. Each walk cycle steps through columns 0, 1, 2, 1 of its row at speed 0.55, with
            // movement-multiplied speed and Reverse looping.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/wraith/time_wraith", 32, 32, 4, 4, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 1), new Microsoft.Xna.Framework.Point(1, 1), new Microsoft.Xna.Framework.Point(2, 1), new Microsoft.Xna.Framework.Point(1, 1) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/wraith/time_wraith", 32, 32, 4, 4, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 0), new Microsoft.Xna.Framework.Point(1, 0), new Microsoft.Xna.Framework.Point(2, 0), new Microsoft.Xna.Framework.Point(1, 0) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/wraith/time_wraith", 32, 32, 4, 4, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 2), new Microsoft.Xna.Framework.Point(1, 2), new Microsoft.Xna.Framework.Point(2, 2), new Microsoft.Xna.Framework.Point(1, 2) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);

            // Hurt poses are single frames from column 3, which the walk cycles never use, each in
            // its direction's row and each given a pause of 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/wraith/time_wraith", 32, 32, 4, 4, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(3, 3) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/wraith/time_wraith", 32, 32, 4, 4, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(3, 1) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/wraith/time_wraith", 32, 32, 4, 4, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(3, 0) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/wraith/time_wraith", 32, 32, 4, 4, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(3, 2) });
            utm.SetPause(texture_hurt_right, 10);

            // Starts on the downward walk animation, chosen here by its handle.
            utm.SetStandardAnimation(texture_down);
            // Drawn at 1.3 scale.
            utm.SetScaleAll(1.3f);

            on_hit_sound_function = new Enemy.OnHitSoundFunction(OnHitSoundFunction3);
            // The 4D hit and direction hooks match the four walk and four hurt animations
            // registered above.
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new Enemy.DieSoundFunction(DieSoundFunction1);
            // Unlike the Speedster and Swarmer, no collision or separation handlers are attached
            // to this body.
            CreateStandardBody();
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Microsoft.Xna.Framework.Color.LightYellow, 1f, 1f, ShadowType.Illuminated, true, true);
            // Sets the light's range automation to run between 50 and 55 in Wave mode, starting
            // from the radius of 50 given to LoadLight.
            light.SetRange(50f, 55f, 1f, LightAutomationMode.Wave, false);

        }

        public override void LoadBehaviors() {
            bm = new BehaviorManager();
            behavior_Wander = bm.AddBehavior();
            // All three spells are built with (this, false, -1) and registered with identical
            // AddSpell arguments, so these settings favour none of them over the others.
            spell_Delay_Decay = bm.AddSpell(new Spell_DelayDecay(this, false, -1), 1, 0, -1, -1, 0, 1f, null);
            spell_Time_Flux = bm.AddSpell(new Spell_TimeFlux(this, false, -1), 1, 0, -1, -1, 0, 1f, null);
            spell_Time_Bubble = bm.AddSpell(new Spell_TimeBubble(this, false, -1), 1, 0, -1, -1, 0, 1f, null);
            // Despite its name, this behavior targets the closest hostile, faces it and strafes
            // once it is within its preferred distance of 8, zigzagging by 20 degrees while it
            // moves.
            bm.behaviors[behavior_Wander].look_at_target = true;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Wander].preferred_distance = 8f;
            bm.behaviors[behavior_Wander].zigs = true;
            bm.behaviors[behavior_Wander].zig_degrees = 20f;
        }

//===============================================================================
//  DROP TABLE
//===============================================================================
        public override void InitDropTable() {
            // Clearing first keeps repeated calls from stacking entries.
            ClearDropTable();

            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            if (is_champion) {
                // Champions add two combiner entries, with arguments 3 and 2, on top of extra rune
                // and healthpack entries.
                drop_table.AddEntry(20, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }

        }

    }
}
