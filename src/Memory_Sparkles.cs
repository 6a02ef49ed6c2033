/*
 * Drives a pickup that shows a particle and a flickering light and reports touches to the
 * Memory_Handler passed in. The touch flag, flipped together with the particle by SwitchColorRed
 * and SwitchColorWhite, decides whether a Cat2 body reports a touch. CollisionEvent's return value
 * lets only Cat1, Cat5, Cat7 and Category.All bodies collide physically.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers
{
    namespace Objects
    {
        public class Memory_Sparkles : Pickup
        {
            private int particle = -1;
            private int particle_grab = -1;

            private TimeSpan spawn_time = TimeSpan.Zero;
            private int power_level;
            private bool touch = true;
            /// <summary>
            /// Receives PickupTouched with this pickup's unique_instance_id.
            /// </summary>
            private Memory_Handler handlerSource;

            public float duration;

            public Memory_Sparkles(PhysicsGameScreen source, Memory_Handler hand, int unique_id_override)
                : base(unique_id_override)
            {
                updatable_type = UpdatableType.Pickup;
                screen_source = source;
                spawn_time = screen_source.time.gameTime;
                spell_pickup = true;
                handlerSource = hand;

                LoadLight(screen_source, screen_source.mLightTexture, 12.0f, Color.WhiteSmoke, 2f, 3f, Krypton.Lights.ShadowType.Illuminated, true, true);
            }

            public override void CreatePhysicalObject(Vector2 position)
            {
                // Without a screen, neither the body nor the particle is created.
                if (screen_source != null)
                {
                    base.CreatePhysicalObject(position);
                    particle = screen_source.RegisterPEMParticle("particles/xml/quest_pickup", ParticleDepth.OverObjects);
                }           
            }
            
            /// <summary>
            /// Red turns touch reporting off; White turns it back on and draws under objects
            /// instead of over them.
            /// </summary>
            public void SwitchColorRed()
            {
                particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/memory_pickup", ParticleDepth.OverObjects);
                touch = false;
            }

            public void SwitchColorWhite()
            {
                particle = screen_source.RegisterPEMParticle("particles/xml/quest_pickup", ParticleDepth.UnderObjects);
                touch = true;
            }

            public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
            {
                if (touch)
                {
                    // Exact equality: a body carrying Cat2 plus any other category flag does not
                    // match.
                    if (b.Body.CollisionCategories == Category.Cat2)
                    {
                        handlerSource.PickupTouched(unique_instance_id);
                    }
                }
                
                // Returning false from a Farseer collision handler cancels the contact, so a Cat2
                // toucher passes through while still reporting.
                if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
                {
                    return true;
                }

                return false;
            }
        
            /// <summary>
            /// Does not call base.Update; it only moves the light, flickers it and emits the
            /// particle.
            /// </summary>
            public override void Update(RunersTime time)
            {
                if (light != null)
                {
                    light.X = MyPositionInPixels.X;
                    light.Y = MyPositionInPixels.Y;
                }
                
                if (light != null)
                {
                    // Range changes by 0.2 per update and turns around one step after crossing a
                    // bound. Rising from 12.1 it goes to 12.3 and then falls; falling from 8.0 it
                    // goes to 7.8 and then rises.
                    if (lightFlickerUp)
                    {
                        if (light.Range > 12f)
                        {
                            lightFlickerUp = false;
                        }
                        light.Range += .2f;
                    }
                    else
                    {
                        if (light.Range <= 8f)
                            lightFlickerUp = true;
                        light.Range -= .2f;
                    }

                }

                if (body != null)
                {
                    // The particle is triggered on every update once a body exists.
                    screen_source.TriggerPEMParticle(particle, MyPositionInPixels);
                }
            }
        }
    }
}
