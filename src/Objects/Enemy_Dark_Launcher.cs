/*
 * An enemy that alternates between firing and resting. While resting for five seconds it does
 * nothing. It then fires its dark launcher spell for three seconds and emits a blasting particle
 * on every update of that phase. LoadContent must run before Update, because it builds the body,
 * the eight facing animations, the light and the launcher spell that Update relies on. On its
 * first Update the enemy picks a facing once. After that, last_switch_time is the single timestamp
 * that both phases are measured against.
 */
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Krypton;
using Krypton.Lights;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using UberLibrary;
using System;
using System.Collections.Generic;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Dark_Launcher : Enemy
    {
        /// <summary>
        /// True during the firing phase. Update flips it each time the current phase's duration
        /// expires.
        /// </summary>
        bool on = false;

        /// <summary>
        /// Length of the firing phase in seconds. It is also passed to Shoot, so the spell's burst
        /// lasts as long as the phase.
        /// </summary>
        float on_duration = 3;
        float off_duration = 5;

        Spell_Dark_Launcher launcher;

        /// <summary>
        /// Particle id. It is -1 until LoadContent registers the blasting effect.
        /// </summary>
        int particle_blasting = -1;

        /// <summary>
        /// Game time of the last phase change. Both phase timers are checked against it.
        /// </summary>
        TimeSpan last_switch_time = TimeSpan.Zero;

        Vector2 direction = Vector2.One;

        /// <summary>
        /// The facing is set in the first Update rather than the constructor. By then the body
        /// exists, because LoadContent creates it.
        /// </summary>
        bool init = false;

        public Enemy_Dark_Launcher(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryGreaterDarkSpiritLauncherName;

            unique_object_id = 141;

            // The very large HP is combined with no HP bar and targetable = false further down.
            base_hp = 100000;
            base_density = 1f;
            body_size = 0.3f;

            entity_type = Runers.Utilities.Enums.EntityType.None;

            hp_bar_enabled = false;
            targetable = false;

            // Collision category override is Category.None.
            collision_category_override = Category.None;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particle_blasting = screen_source.RegisterPEMParticle("particles/enemies/greater_dark_spirit/particle_dark_launching", ParticleDepth.UnderObjects);

            spells = new List<Spell>();

            // Each row of the 32x32 bat sheet is one of the eight facings, using frames at columns
            // 0 and 1. Rows 0 to 7 go to down, downleft, left, upleft, up, upright, right and
            // downright in that order.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 0), new Point(1, 0));
            utm.SetSpeed(texture_down, 0.25f);

            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 1), new Point(1, 1));
            utm.SetSpeed(texture_downleft, 0.25f);

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 2), new Point(1, 2));
            utm.SetSpeed(texture_left, 0.25f);

            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 3), new Point(1, 3));
            utm.SetSpeed(texture_upleft, 0.25f);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 4), new Point(1, 4));
            utm.SetSpeed(texture_up, 0.25f);

            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 5), new Point(1, 5));
            utm.SetSpeed(texture_upright, 0.25f);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 6), new Point(1, 6));
            utm.SetSpeed(texture_right, 0.25f);

            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 7), new Point(1, 7));
            utm.SetSpeed(texture_downright, 0.25f);

            utm.SetStandardAnimation(texture_down);
            update_direction_texture_function = UpdateDirectionTextureFunction8D;

            CreateStandardBody();
            // Contact with the body goes through the melee collision handler.
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);

            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1, 1, ShadowType.Illuminated, true, true);

            // The launcher is kept in a field so Update can call Shoot on it directly. It is also
            // registered through bm.
            launcher = new Spell_Dark_Launcher(this, true, -1);
            bm.AddSpell(launcher, 1f, 0f, -1, -1, 0, 1, null);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (!init)
            {
                if (screen_source.current_room != null)
                {
                    // With a room, the enemy faces a random point within 12 units of the room
                    // centre. Without a room, it takes a random angle between 0 and 2π.
                    body.Rotation = uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(body.Position, uber_Misc.RandomPointInCircle(screen_source.current_room.RoomCenter, 12)));
                }
                else
                {
                    body.Rotation = Globals.RandomFloat(MathHelper.TwoPi);
                }

                init = true;
            }

            if (on)
            {
                // Triggered on every update of the firing phase, so the particle follows the
                // enemy's current position.
                screen_source.TriggerPEMParticle(particle_blasting, MyPositionInPixels);

                if (uber_Misc.has_time_expired(on_duration, last_switch_time, time))
                {
                    // Restarting the timestamp here makes the off phase count from the moment
                    // firing stopped.
                    last_switch_time = time.gameTime;
                    on = false;
                }
            }
            else
            {
                if (uber_Misc.has_time_expired(off_duration, last_switch_time, time))
                {
                    last_switch_time = time.gameTime;
                    on = true;
                    // The spell is fired once, at the start of each firing phase.
                    launcher.Shoot(on_duration);
                }
            }
        }
    }
}
