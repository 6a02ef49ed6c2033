/*
 * Humanoid enemy that uses the player bard sprite sheet and animates as a player does. LoadContent
 * registers its sounds and its stand, shoot, walk and hurt animations for four directions, plus
 * sixteen walk-while-shooting combinations. It also creates the body and light and wires the event
 * delegates, while LoadBehaviors gives it a single behavior. On a cast, PlayerInsertCast stamps
 * cast_time and cast_angle, and PlayerDirectionTextureUpdate reads them to show shooting frames
 * until the stamp expires; otherwise it picks stand or walk frames from rotation and velocity. The
 * animation ids stay -1 until LoadContent registers them, so the handlers rely on LoadContent
 * having run.
 */
using System;
using Microsoft.Xna.Framework.Audio;
using Krypton;
using Krypton.Lights;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

namespace Runers.Objects
{
    class Enemy_FakePlayer : Enemy
    {
        /// <summary>
        /// Index into bm.behaviors, as returned by AddBehavior in LoadBehaviors.
        /// </summary>
        int behavior_Wander;
        int spell_Magic_Missile;
        /// <summary>
        /// Facing at the moment of the last cast, in the same (0, 360] convention as f in
        /// PlayerDirectionTextureUpdate; it is read only while cast_time is non-zero.
        /// </summary>
        float cast_angle;
        /// <summary>
        /// Time of the last cast. TimeSpan.Zero means no cast is active, and every shooting branch
        /// tests for exactly that.
        /// </summary>
        TimeSpan cast_time = TimeSpan.Zero;
        /// <summary>
        /// Animation ids returned by utm.RegisterAnimation; each is -1 until LoadContent assigns
        /// it.
        /// </summary>
        int a_standup = -1; int a_standright = -1; int a_standdown = -1; int a_standleft = -1;
        int a_shootup = -1; int a_shootright = -1; int a_shootdown = -1; int a_shootleft = -1;
        int a_walkup = -1; int a_walkright = -1; int a_walkdown = -1; int a_walkleft = -1;
        /// <summary>
        /// Walk-while-shooting ids name the walk direction first and the shot direction second,
        /// e.g. a_walkleft_shootup walks left while shooting up.
        /// </summary>
        int a_walkup_shootup = -1; int a_walkright_shootup = -1; int a_walkdown_shootup = -1; int a_walkleft_shootup = -1;
        int a_walkup_shootright = -1; int a_walkright_shootright = -1; int a_walkdown_shootright = -1; int a_walkleft_shootright = -1;
        int a_walkup_shootdown = -1; int a_walkright_shootdown = -1; int a_walkdown_shootdown = -1; int a_walkleft_shootdown = -1;
        int a_walkup_shootleft = -1; int a_walkright_shootleft = -1; int a_walkdown_shootleft = -1; int a_walkleft_shootleft = -1;
        /// <summary>
        /// Sets only the base stats. Nothing here creates the body: CreateStandardBody is called
        /// only in LoadContent, and the texture handlers return early while body is null.
        /// </summary>
        public Enemy_FakePlayer(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryFakePlayerName;
            unique_object_id = 130;
            base_move_speed = 20f;
            base_hp = 100;
            base_density = 1f;
            body_size = .5f;
            entity_type = Utilities.Enums.EntityType.Humanoid;
        }
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die3");
            s_die_volume = .8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit3");
            s_hit_volume = .8f;


            // Each stand and shoot animation has a single Point entry. Every animation in this
            // method passes the same sheet path and numeric arguments and differs only in its
            // Point list.
            a_standup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[1] { new Point(3, 0) });
            a_standright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[1] { new Point(2, 0) });
            a_standdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[1] { new Point(0, 0) });
            a_standleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[1] { new Point(1, 0) });

            a_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[1] { new Point(3, 6) });
            a_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[1] { new Point(2, 6) });
            a_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[1] { new Point(0, 6) });
            a_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[1] { new Point(1, 6) });

            // Walk cycles list four entries that step out and back through the middle one (0, 1,
            // 2, 1) and start at speed .25. PlayerDirectionTextureUpdate later overwrites the
            // speed of whichever animation is standard each time it runs.
            a_walkup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 4), new Point(1, 4), new Point(2, 4), new Point(1, 4) });
            utm.SetSpeed(a_walkup, .25f);
            a_walkright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 3), new Point(1, 3), new Point(2, 3), new Point(1, 3) });
            utm.SetSpeed(a_walkright, .25f);
            a_walkdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(1, 1) });
            utm.SetSpeed(a_walkdown, .25f);
            a_walkleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 2), new Point(1, 2), new Point(2, 2), new Point(1, 2) });
            utm.SetSpeed(a_walkleft, .25f);

            // Walk-and-shoot cycles run through four distinct entries (0 to 3) on their own row,
            // again starting at speed .25.
            a_walkdown_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 7), new Point(1, 7), new Point(2, 7), new Point(3, 7) });
            utm.SetSpeed(a_walkdown_shootdown, .25f);
            a_walkdown_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 8), new Point(1, 8), new Point(2, 8), new Point(3, 8) });
            utm.SetSpeed(a_walkdown_shootleft, .25f);
            a_walkdown_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 9), new Point(1, 9), new Point(2, 9), new Point(3, 9) });
            utm.SetSpeed(a_walkdown_shootright, .25f);
            a_walkdown_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 10), new Point(1, 10), new Point(2, 10), new Point(3, 10) });
            utm.SetSpeed(a_walkdown_shootup, .25f);
            a_walkleft_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 11), new Point(1, 11), new Point(2, 11), new Point(3, 11) });
            utm.SetSpeed(a_walkleft_shootdown, .25f);
            a_walkleft_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 12), new Point(1, 12), new Point(2, 12), new Point(3, 12) });
            utm.SetSpeed(a_walkleft_shootleft, .25f);
            a_walkleft_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 13), new Point(1, 13), new Point(2, 13), new Point(3, 13) });
            utm.SetSpeed(a_walkleft_shootright, .25f);
            a_walkleft_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 14), new Point(1, 14), new Point(2, 14), new Point(3, 14) });
            utm.SetSpeed(a_walkleft_shootup, .25f);
            a_walkright_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 15), new Point(1, 15), new Point(2, 15), new Point(3, 15) });
            utm.SetSpeed(a_walkright_shootdown, .25f);
            a_walkright_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 17), new Point(1, 17), new Point(2, 17), new Point(3, 17) });
            utm.SetSpeed(a_walkright_shootleft, .25f);
            a_walkright_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 16), new Point(1, 16), new Point(2, 16), new Point(3, 16) });
            utm.SetSpeed(a_walkright_shootright, .25f);
            a_walkright_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 18), new Point(1, 18), new Point(2, 18), new Point(3, 18) });
            utm.SetSpeed(a_walkright_shootup, .25f);
            a_walkup_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 19), new Point(1, 19), new Point(2, 19), new Point(3, 19) });
            utm.SetSpeed(a_walkup_shootdown, .25f);
            a_walkup_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 20), new Point(1, 20), new Point(2, 20), new Point(3, 20) });
            utm.SetSpeed(a_walkup_shootleft, .25f);
            a_walkup_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 21), new Point(1, 21), new Point(2, 21), new Point(3, 21) });
            utm.SetSpeed(a_walkup_shootright, .25f);
            a_walkup_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point[4] { new Point(0, 22), new Point(1, 22), new Point(2, 22), new Point(3, 22) });
            utm.SetSpeed(a_walkup_shootup, .25f);

            // Hurt animations are single entries with a pause set through SetPause.
            // PlayerInsertHurt plays them through utm.InsertAnimation, never as the standard
            // animation.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard",
                28, 0, 54, 0,
                4, 23,
                new Vector2(14, 34), new Point[1] { new Point(1, 5) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard",
                28, 0, 54, 0,
                4, 23,
                new Vector2(14, 34), new Point[1] { new Point(3, 5) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard",
                28, 0, 54, 0,
                4, 23,
                new Vector2(14, 34), new Point[1] { new Point(0, 5) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "Character/sprites/player_bard",
                28, 0, 54, 0,
                4, 23,
                new Vector2(14, 34), new Point[1] { new Point(2, 5) });
            utm.SetPause(texture_hurt_right, 10);
            
            // Starts on animation index 0 until PlayerDirectionTextureUpdate selects a stand, walk
            // or shoot animation.
            utm.SetStandardAnimation(0);

            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);

            // These delegates send hit, hurt, cast and death events to the handlers in this class
            // and to the base's numbered sound variants.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(PlayerInsertHurt);
            // This later assignment is the one that stays, so facing is driven by
            // PlayerDirectionTextureUpdate.
            update_direction_texture_function = new UpdateDirectionTextureFunction(PlayerDirectionTextureUpdate);
            spell_cast_texture_function = new SpellCastTextureFunction(PlayerInsertCast);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);

            // The physics body is created here, after all animations are registered; until then
            // body is null and both texture handlers return immediately.
            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1f, 1f, ShadowType.Illuminated, true, true);
            light.SetRange(50f, 55f, 1f,LightAutomationMode.Standard,false);
        }
        public override void LoadBehaviors()
        {
            // A fresh manager replaces any earlier one, so after this call bm holds only the
            // behavior added below.
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();
            // The behavior faces and moves relative to the closest hostile, strafes once within
            // preferred_distance 8, and zigzags by 20.
            bm.behaviors[behavior_Wander].look_at_target = true;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Wander].preferred_distance = 8f;
            bm.behaviors[behavior_Wander].zigs = true;
            bm.behaviors[behavior_Wander].zig_degrees = 20f;
        }
        /// <summary>
        /// Chooses the standard animation on each call. Below speed .25 it faces by body rotation,
        /// showing shoot frames during a cast and stand frames otherwise. When moving, it picks the
        /// walk row from the velocity heading and, during a cast, the shot column from cast_angle.
        /// Finally it scales the playback speed of the chosen animation with movement speed.
        /// </summary>
        void PlayerDirectionTextureUpdate()
        {
            if (body == null) return;
            // The cast expires once has_time_expired reports that .4 has passed since cast_time.
            // Resetting it to Zero switches every branch below back to non-shooting frames.
            if (cast_time != TimeSpan.Zero)
                if (UberLibrary.uber_Misc.has_time_expired(.4f, cast_time, screen_source.time))
                    cast_time = TimeSpan.Zero;

            // Converts the rotation to degrees, wraps it into [0, 360) and mirrors it; for inputs
            // from -360 up to 360 degrees, f lies in (0, 360]. Example: rotation 0 gives 360
            // (right); π/2 gives 90 -> 450 % 360 = 90 -> f = 270 (down); -π/2 gives -90 -> 270 ->
            // f = 90 (up).
            float f = 360 - (MathHelper.ToDegrees(body.Rotation) + 360) % 360;
            // The same conversion applied to the direction of travel, so v is compared against the
            // same quadrants as f.
            float v = 360 - (MathHelper.ToDegrees(UberLibrary.uber_Misc.GetRadiansFromVector(body.LinearVelocity)) + 360) % 360;
            Vector2 length_test = body.LinearVelocity;
            // Below .25 speed the body counts as standing, and facing comes from rotation rather
            // than from velocity.
            if (length_test.Length() < .25f)
            {
                if (cast_time != TimeSpan.Zero)
                {
                    // Quadrants are 90 degrees wide and centred on 90 up, 180 left, 270 down and
                    // 360 right. A boundary value falls to the lower quadrant: f = 135 is up, f =
                    // 45 is right, f = 225 is left and f = 315 is down.
                    if (f > 45 && f <= 135) utm.SetStandardAnimation(a_shootup);
                    else if (f > 135 && f <= 225) utm.SetStandardAnimation(a_shootleft);
                    else if (f > 225 && f <= 315) utm.SetStandardAnimation(a_shootdown);
                    else if (f > 315 || f <= 45) utm.SetStandardAnimation(a_shootright);
                }
                else
                {
                    if (f > 45 && f <= 135) utm.SetStandardAnimation(a_standup);
                    else if (f > 135 && f <= 225) utm.SetStandardAnimation(a_standleft);
                    else if (f > 225 && f <= 315) utm.SetStandardAnimation(a_standdown);
                    else if (f > 315 || f <= 45) utm.SetStandardAnimation(a_standright);
                }
            }
            else
            {
                // While moving, the row follows the heading v, and during a cast the column
                // follows cast_angle, which can differ; e.g. v = 180 with cast_angle = 90 selects
                // a_walkleft_shootup.
                if (v > 45 && v <= 135)
                {
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135) utm.SetStandardAnimation(a_walkup_shootup);
                        else if (cast_angle > 135 && cast_angle <= 225) utm.SetStandardAnimation(a_walkup_shootleft);
                        else if (cast_angle > 225 && cast_angle <= 315) utm.SetStandardAnimation(a_walkup_shootdown);
                        else if (cast_angle > 315 || cast_angle <= 45) utm.SetStandardAnimation(a_walkup_shootright);
                    }
                    else
                    {
                        utm.SetStandardAnimation(a_walkup);
                    }
                }
                else if (v > 135 && v <= 225)
                {
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135) utm.SetStandardAnimation(a_walkleft_shootup);
                        else if (cast_angle > 135 && cast_angle <= 225) utm.SetStandardAnimation(a_walkleft_shootleft);
                        else if (cast_angle > 225 && cast_angle <= 315) utm.SetStandardAnimation(a_walkleft_shootdown);
                        else if (cast_angle > 315 || cast_angle <= 45) utm.SetStandardAnimation(a_walkleft_shootright);
                    }
                    else
                    {
                        utm.SetStandardAnimation(a_walkleft);
                    }
                }
                else if (v > 225 && v <= 315)
                {
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135) utm.SetStandardAnimation(a_walkdown_shootup);
                        else if (cast_angle > 135 && cast_angle <= 225) utm.SetStandardAnimation(a_walkdown_shootleft);
                        else if (cast_angle > 225 && cast_angle <= 315) utm.SetStandardAnimation(a_walkdown_shootdown);
                        else if (cast_angle > 315 || cast_angle <= 45) utm.SetStandardAnimation(a_walkdown_shootright);
                    }
                    else
                    {
                        utm.SetStandardAnimation(a_walkdown);
                    }
                }
                else if (v > 315 || v <= 45)
                {
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135) utm.SetStandardAnimation(a_walkright_shootup);
                        else if (cast_angle > 135 && cast_angle <= 225) utm.SetStandardAnimation(a_walkright_shootleft);
                        else if (cast_angle > 225 && cast_angle <= 315) utm.SetStandardAnimation(a_walkright_shootdown);
                        else if (cast_angle > 315 || cast_angle <= 45) utm.SetStandardAnimation(a_walkright_shootright);
                    }
                    else
                    {
                        utm.SetStandardAnimation(a_walkright);
                    }
                }
                else
                {
                    utm.SetStandardAnimation(texture_down);
                }
            }

            // Playback speed is 0 below .25. Above that it ramps linearly from 0 and reaches .5 at
            // speed 30, so speed 15 gives Lerp(0, .5, 0.5) = .25 and speed 45 is capped at .5.
            // This replaces the .25 set at load for whichever animation is standard.
            Vector2 anim_speed_check = body.LinearVelocity;
            if (anim_speed_check.Length() < .25f)
            {
                utm.animations[utm.standard_animation].animation_speed = 0;
            }
            else
            {
                Vector2 anim_speed_check2 = body.LinearVelocity;
                if (anim_speed_check2.Length() < 30) utm.animations[utm.standard_animation].animation_speed = MathHelper.Lerp(0, .5f, body.LinearVelocity.Length() / 30);
                else utm.animations[utm.standard_animation].animation_speed = .5f;
            }
        }
        /// <summary>
        /// Runs through spell_cast_texture_function. It stamps the cast time that opens the .4
        /// shooting window and stores facing with the same wrap and mirror as f; e.g. rotation π
        /// gives 180 -&gt; 540 % 360 = 180 -&gt; 180 (left).
        /// </summary>
        void PlayerInsertCast()
        {
            cast_time = screen_source.time.gameTime;
            cast_angle = MathHelper.ToDegrees(body.Rotation);
            cast_angle = 360 - (cast_angle + 360) % 360;
        }

        /// <summary>
        /// Inserts a one-off hurt animation for the facing quadrant of f, using the same boundaries
        /// as PlayerDirectionTextureUpdate; it does nothing while there is no body.
        /// </summary>
        void PlayerInsertHurt()
        {
            if (body == null) return;

            float f = 360 - (MathHelper.ToDegrees(body.Rotation) + 360) % 360;
            if (f > 45 && f <= 135) utm.InsertAnimation(texture_hurt_up);
            else if (f > 135 && f <= 225) utm.InsertAnimation(texture_hurt_left);
            else if (f > 225 && f <= 315) utm.InsertAnimation(texture_hurt_down);
            else if (f > 315 || f <= 45) utm.InsertAnimation(texture_hurt_right);
            else utm.InsertAnimation(texture_down);
            // The speed goes to whatever utm now holds as its inserted animation, which is the
            // hurt animation inserted just above.
            utm.SetSpeed(utm.inserted_animation, 1f);
        }
    }
}
