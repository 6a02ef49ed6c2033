using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Objects;
using Runers.ScreenSystem;

namespace Runers.Utilities
{
    //A pointless Updatable that emits particles on a timer.
    public class TimedEmitter : Updatable
    {
        // body we're supposed to be following (optional, to follow something push it's body into this)
        private Body _position_following_body;
        // position we're supposed to be at (optional, persay)
        private Vector2 _position = Vector2.Zero;
        /// <summary>
        /// A zero value means "not started yet"; the first Update replaces it with the current game
        /// time.
        /// </summary>
        private TimeSpan _time_last_trigger_time = TimeSpan.Zero;
        // time between each trigger
        private float _time_delay;
        // amount of time it is "active" for (when true)
        private float _time_active;
        private TimeSpan _time_last_toggled = TimeSpan.Zero;
        private float _time_inactive;
        /// <summary>
        /// The active/inactive toggle has no effect on emitting; triggers depend only on
        /// _time_delay.
        /// </summary>
        private bool _time_is_active = true;
        private float _scale = 1f;
        private int particle = -1;
        /// <summary>
        /// The emitter removes itself once this many seconds have passed since its first Update.
        /// </summary>
        private float particle_duration; // after this much time has elapsed, this timedemitter will die
        // time game started
        private TimeSpan particle_start_time = TimeSpan.Zero;


        public TimedEmitter(PhysicsGameScreen screen)
        {
            updatable_type = UpdatableType.Script;
            screen_source = screen;
        }

        public override void Update(RunersTime time)
        {
            // set initial time
            if (particle_start_time == TimeSpan.Zero)
            {
                particle_start_time = time.gameTime;
                _time_last_trigger_time = time.gameTime;
                _time_last_toggled = time.gameTime;
            }
            // check body/create particle to toggle on/off
            if (_time_is_active)
            {
                if (uber_Misc.has_time_expired(_time_active, _time_last_toggled, time))
                {
                    _time_is_active = false;
                    _time_last_toggled = time.gameTime;
                }
            }
            else
            {
                if (uber_Misc.has_time_expired(_time_inactive, _time_last_toggled, time))
                {
                    _time_is_active = true;
                    _time_last_toggled = time.gameTime;
                }
            }
            //check body/create particle to emit particle
            if (uber_Misc.has_time_expired(_time_delay, _time_last_trigger_time, time))
            {
                _time_last_trigger_time = time.gameTime;
                if (_position_following_body != null)
                {
                    // A body position is in physics units and is converted to display units here.
                    // _position is then kept in physics units, while the other constructor path
                    // stores pixels in it.
                    screen_source.TriggerPEMParticle(particle, ConvertUnits.ToDisplayUnits(_position_following_body.Position), _scale);
                    _position = _position_following_body.Position;
                }
                else
                {
                    screen_source.TriggerPEMParticle(particle, _position, _scale);
                }
            }
            // check body/ set if timedemitter should die
            if (uber_Misc.has_time_expired(particle_duration, particle_start_time, time))
            {
                remove_me = true;
            }
        }

        // call this to emit a particle in a certain spot for a given duration
        public static void Emit(PhysicsGameScreen screen, int particle, float duration, Vector2 position_in_pixels, float visual_scale = 1f)
        {
            TimedEmitter b = new TimedEmitter(screen);
            b.particle = particle;
            b.particle_duration = duration;
            b._position = position_in_pixels;
            b._scale = visual_scale;
            screen.objects.Add(b);
        }

        // particles will always be emitted at the position of the body given for a certain duration
        public static void Emit(PhysicsGameScreen screen, int particle, float duration, Updatable follow_me, float visual_scale = 1f)
        {
            TimedEmitter t = new TimedEmitter(screen);
            t.particle = particle;
            t.particle_duration = duration;
            t._position_following_body = follow_me.body;
            t._scale = visual_scale;
            screen.objects.Add(t);
        }

        /// <summary>
        /// This overload sets no position, so particles come out at Vector2.Zero.
        /// </summary>
        public static void Emit(PhysicsGameScreen screen, int particle, float duration, float time_delay, float time_active, float time_inactive, float visual_scale = 1)
        {
            TimedEmitter t = new TimedEmitter(screen);
            t.particle = particle;
            t.particle_duration = duration;
            t._time_delay = time_delay;
            t._time_active = time_active;
            t._time_inactive = time_inactive;
            t._scale = visual_scale;
            screen.objects.Add(t);
        }
    }
}
