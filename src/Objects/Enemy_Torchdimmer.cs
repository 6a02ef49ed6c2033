/*
 * An enemy that hunts the nearest dark torch and dims it. LoadContent registers its sounds, builds
 * walk, hurt and cast animations for four facings from one sprite sheet, and hooks them into the
 * base class's event handlers. It then creates the physics body and the enemy's own light.
 * LoadBehaviors sets up two behaviors that hand over to each other: approach the torch until
 * inside range, then stand still until it is outside range. Each Update, if the nearest
 * destructible within range is a torch, the enemy lowers the torch's light in proportion to the
 * step time and draws a black beam to it.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Krypton.Lights;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using UberLibrary;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

namespace Runers.Objects
{
    class Enemy_Torchdimmer : Enemy
    {
        /// <summary>
        /// Used by LoadBehaviors as maximum_distance and by Update as the search and drain radius,
        /// so changing it moves both together. It is compared against body positions, so it is in
        /// physics units rather than pixels.
        /// </summary>
        private float distance = 4f;

        public Enemy_Torchdimmer(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Only base stats are set here; textures, sounds, the body and the light are created
            // in LoadContent, which is why Update checks body for null.
            name = GameText.BeastiaryLibraryTorchdimmerName;
            unique_object_id = 166; // The type of monster
            base_move_speed = 20;
            base_hp = 21;
            base_density = 1;
            body_size = 0.5f;
            entity_type = Enums.EntityType.Humanoid;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            #region Load Enemy Sounds
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die3");
            s_die_volume = 0.4f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit3");
            s_hit_volume = 0.8f;
            #endregion

            #region Load Enemy Animations
            ///
            /// Enemy animations
            /// 
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Microsoft.Xna.Framework.Point(0, 05),
                new Microsoft.Xna.Framework.Point(1, 05),
                new Microsoft.Xna.Framework.Point(2, 05));
            // Each walk animation takes three points from the same sheet that differ only in the
            // second coordinate: 4 for down, 5 for left, 6 for right and 7 for up. All four share
            // the same speed, Reverse loop mode and movement multiplier, so a change to one
            // normally belongs in the other three as well.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Microsoft.Xna.Framework.Point(0, 07),
                new Microsoft.Xna.Framework.Point(1, 07),
                new Microsoft.Xna.Framework.Point(2, 07));
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Microsoft.Xna.Framework.Point(0, 04),
                new Microsoft.Xna.Framework.Point(1, 04),
                new Microsoft.Xna.Framework.Point(2, 04));
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Microsoft.Xna.Framework.Point(0, 06),
                new Microsoft.Xna.Framework.Point(1, 06),
                new Microsoft.Xna.Framework.Point(2, 06));
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Microsoft.Xna.Framework.Point(1, 08));
            // Hurt poses are single points from (0..3, 8) and cast poses from (0..3, 9), in the
            // order down, left, right, up; hurt poses get a pause of 10 and cast poses 20.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager,
               "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
               new Microsoft.Xna.Framework.Point(3, 08));
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Microsoft.Xna.Framework.Point(00, 08));
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Microsoft.Xna.Framework.Point(02, 08));
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Microsoft.Xna.Framework.Point(3, 9));
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Microsoft.Xna.Framework.Point(2, 9));
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Microsoft.Xna.Framework.Point(0, 09));
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Microsoft.Xna.Framework.Point(1, 09));
            utm.SetPause(texture_cast_left, 20);

            // Facing down is the fallback animation.
            utm.SetStandardAnimation(texture_down);

            #endregion

            #region Set Enemy Functions
            /// 
            /// Set the enemy functions that allow the Enemy to react to events
            /// 
            
            on_hit_sound_function = this.OnHitSoundFunction3;
            // The sound hooks get handlers named for three sounds and the texture hooks get
            // handlers named for four directions, matching the three hit and die sounds and the
            // four directional texture sets registered above.
            on_hit_texture_function = this.OnHitTextureFunction4D;
            spell_cast_texture_function = this.SpellCastTextureFunction4D;
            update_direction_texture_function = this.UpdateDirectionTextureFunction4D;
            die_sound_function = this.DieSoundFunction3;
            #endregion

            #region Enemy Initialization
            /// 
            /// Create the enemy body (absolutely necessary, for detection with weapons)
            /// 
            CreateStandardBody();

            /// 
            /// Create a standard circular light and cast a shadow
            /// 
            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1f, 0.5f, ShadowType.Illuminated, true, true);
            #endregion
        }

        /// <summary>
        /// Builds a two-state loop. Behavior 0 moves relative to the nearest Destructable_DarkTorch
        /// and ends once inside distance, passing to behavior 1. Behavior 1 keeps facing the same
        /// kind of target without moving and ends once outside distance, passing back to 0.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            // Two calls create indices 0 and 1, which the settings and next_behavior values below
            // refer to.
            bm.AddBehavior();
            bm.AddBehavior();

            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].new_target_is_class_type = typeof(Spells.Destructable_DarkTorch);
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].maximum_distance = distance;
            bm.behaviors[0].ends_if_inside_range_bound = true;
            bm.behaviors[0].next_behavior = 1;

            bm.behaviors[1].look_at_target = true;
            bm.behaviors[1].new_target_closest_hostile = true;
            bm.behaviors[1].new_target_is_class_type = typeof(Spells.Destructable_DarkTorch);
            bm.behaviors[1].moves_regarding_target = true;
            bm.behaviors[1].maximum_distance = distance;
            bm.behaviors[1].ends_if_outside_range_bound = true;
            bm.behaviors[1].next_behavior = 0;
            // Standing still in state 1 keeps the enemy within range, so Update goes on draining
            // the torch.
            bm.behaviors[1].can_move = false;
        }

        public override void Update(Utilities.RunersTime time)
        {
            // Runs the base update first, then drains only while the enemy is not marked for
            // removal and has a body.
            base.Update(time);
            if (!remove_me & body != null)
            {
                // Only the single nearest destructible within distance is considered. If another
                // kind of destructible is closer, no torch is drained that step, even when one is
                // also in range.
                Updatable u = screen_source.current_room.FindNearestUpdatable(body.Position, distance,
                    new Runers.Utilities.UpdatableType[] { Utilities.UpdatableType.Destructible });
                if (u != null && u.body != null && u is Spells.Destructable_DarkTorch)
                {
                    // The strict comparison leaves a torch exactly at distance untouched. The
                    // drain is 3.7 range units per second: at a 1/60 s step that is about 0.062
                    // per step. Added to the torch's own 11 per second decay, a torch at 300
                    // reaches its floor of 30 in about 270 / 14.7 ≈ 18.4 s instead of about 24.5
                    // s.
                    if (Vector2.Distance(body.Position, u.body.Position) < distance)
                    {
                        (u as Spells.Destructable_DarkTorch).LowerLight(3.7f * (float)time.stepTime.TotalSeconds);
                        /// Also draw a beam to the torch
                        LightningDrawer beam = new LightningDrawer(screen_source);
                        // A new beam object is created and added to the screen's objects on every
                        // step that the drain runs.
                        beam.AddBeam(body.Position, u.body.Position, 2, 5, 2, Color.Black, 255, 40);
                        screen_source.objects.Add(beam);
                    }
                }

            }
        }
    }
}
