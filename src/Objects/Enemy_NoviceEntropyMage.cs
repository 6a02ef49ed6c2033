/*
 * Defines an enemy that fights with a single Chaos Bolt spell, facing and strafing around the
 * closest hostile while holding a preferred distance. The constructor sets its fixed stats and
 * attaches a purple light. LoadContent registers its sounds, particles and sprite-sheet
 * animations, assigns the sound and texture callbacks, and then builds the physics body.
 * LoadBehaviors wires the spell into one behavior, and InitDropTable fills its loot entries,
 * adding extras for champions. Update makes the light from the constructor pulse by nudging its
 * range each frame, driven by the shared lightFlickerUp flag, before handing off to the base enemy
 * update.
 */
using System;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects
{
    /// <summary>
    /// Novice Mage class for enemies. Has a bolt spell.
    /// </summary>
    class Enemy_NoviceEntropyMage : Enemy
    {
        #region Constructor
        /// <summary>
        /// Constructs a new Novice Mage.
        /// </summary>
        /// <param name="source">Physics gamescreen context containing the Novice Mage.</param>
        public Enemy_NoviceEntropyMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // These are assigned after the base constructor has run, so they take precedence over
            // any values it set; unique_id_override is only passed through to the base.
            name = "Novice Entropy Mage";
            unique_object_id = 8;

            //Stats
            base_move_speed = 20f;
            // body_size is set here in the constructor, before LoadContent calls
            // CreateStandardBody, so it is already in place when the body is built.
            base_hp = 17f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 5;

            entity_type = Enums.EntityType.RunicMage;

            // Uses the screen's shared light texture with a MediumPurple color; the 50f passed
            // here matches the lower bound Update checks light.Range against when it turns the
            // flicker back up.
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.MediumPurple, 1f, 1f, ShadowType.Illuminated, true);
        }

        /// <summary>
        /// Loads any image required content.
        /// </summary>
        public override void LoadContent()
        {
            // Base content is loaded first, and the registrations below then fill in this mage's
            // own particle, sound and animation handles.
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Three death sounds and three hit sounds are registered, one handle for each variant
            // used by the three-variant DieSoundFunction3 and OnHitSoundFunction3 callbacks
            // assigned below; both sets play at volume 0.8.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            //Animations
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new Point(0, 5), new Point(1, 5), new Point(2, 5));
            // Each walking direction takes three frames from one sprite-sheet row, runs at speed
            // 0.55 with Reverse loop behavior and has use_movement_multiplier set. The four blocks
            // differ only in the second Point coordinate: 5 for left, 7 for up, 4 for down and 6
            // for right.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0,5, 4, new Vector2(14f, 32f), new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new Point(1, 8));
            // Hurt poses are single frames from row 8, held with a pause of 10; the cast poses
            // below are single frames from row 9, held for a longer pause of 20.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new Point(3, 8));
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new Point(0, 8));
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new Point(2, 8));
            utm.SetPause(texture_hurt_right, 10);

            //Cast Up
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new Point(3, 9));
            utm.SetPause(texture_cast_up, 20);

            //Cast Right
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new Point(2, 9));
            utm.SetPause(texture_cast_right, 20);

            //Cast down
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new Point(0, 9));
            utm.SetPause(texture_cast_down, 20);

            //Cast left
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new Point(1, 9));
            utm.SetPause(texture_cast_left, 20);

            // Walking down is the default animation.
            utm.SetStandardAnimation(texture_down);

            //Sounds and textures
            on_hit_sound_function = OnHitSoundFunction3;
            // The 4D texture callbacks pair with the full set of left, up, down and right walk,
            // hurt and cast animations registered above.
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is created last, after every animation and callback has been assigned.
            CreateStandardBody();
        }

        /// <summary>
        /// Loads the behavior list of this object.
        /// </summary>
        public override void LoadBehaviors()
        {
            // Assigning a fresh BehaviorManager discards any previous one, so calling this again
            // resets both the spell list and the behavior list.
            bm = new BehaviorManager();
            // Chaos Bolt is created with this mage as its owner, setup set to false and id -1; the
            // remaining numbers are handed to AddSpell unchanged.
            bm.AddSpell(new Spell_ChaosBolt(this,false,-1), 1.0f,0.5f,-1f,-1f,0f,1f);
            bm.AddBehavior();
            // Behavior 0 is the only behavior. It targets the closest hostile, faces it, moves
            // relative to it, and strafes once inside the preferred distance of 20.
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].strafe_if_in_preffered_distance = true;
            bm.behaviors[0].preferred_distance = 20f;
        }

        /// <summary>
        /// Initializes the drop table for this entry.
        /// </summary>
        public override void InitDropTable()
        {
            // The table is cleared before any entry is added, so each call builds it from scratch:
            // three entries always, plus five more for champions.
            ClearDropTable();
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);
            if (is_champion)
            {
                drop_table.AddEntry(15, DropTable.DropCombiner, 3);
                drop_table.AddEntry(35, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        /// <summary>
        /// Updates the particle emitter manager, clock, movement, etc.
        /// </summary>
        /// <param name="time">Time in which to update.</param>
        public override void Update(RunersTime time)
        {
            // Range rises by 0.2 per Update call until it exceeds 55, then falls by 0.2 until it
            // is at or below 50. The flag flips before the step, so that frame's step still goes
            // the old way: at 55.1 the flag turns false yet the range becomes 55.3, and at 50.0 it
            // turns true yet the range becomes 49.8. The step is applied per call and is not
            // scaled by time.
            if (lightFlickerUp)
            {
                if (light.Range > 55f)
                    lightFlickerUp = false;
                light.Range += 0.2f;
            }
            else
            {
                if (light.Range <= 50f)
                    lightFlickerUp = true;
                light.Range -= 0.2f;
            }
            // The base update runs after the light has been adjusted.
            base.Update(time);
        }
        #endregion
    }
}
