/*
 * Creates a delayed ground blast at a fixed point. During the first second no body is created by
 * this class; instead, every update adds two circles around fire_position that grow to
 * current_bullet_size, while the light flickers and stays pinned to that point. Once a second has
 * passed, the body is created at fire_position, and the explosion particle and sound fire once. At
 * 1.1 seconds the light range jumps to 100 and the bullet dies. In between, contacts that pass the
 * check are hit without killing the bullet, so several victims can be struck.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.Framework;
using Runers.Objects.Buffs;
using Runers.Utilities;
using System;
using UberLibrary;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_EarthBoss2_Poisongedden_Bullet : Bullet
    {
        /// <summary>
        /// Ensures the body, explosion particle and sound are created only once.
        /// </summary>
        private bool positionSet;

        public Spell_EarthBoss2_Poisongedden_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(321, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_EarthBoss2_Poisongedden_Bullet_Buff(this));

            fire_position = position;
            handles_room_bounds = false;


            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.LawnGreen, 1, 3, Krypton.Lights.ShadowType.Occluded,
                true, true);
            if (light != null)
            {
                light.expire_period = 0.5f;
            }
        }

        public override void FinalizeSetup()
        {
            // The trail particle is triggered at the target spot in display units before the base
            // setup runs.
            screen_source.TriggerPEMParticle(spell_source.particle_trail, ConvertUnits.ToDisplayUnits(fire_position));

            base.FinalizeSetup();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // The bullet does not die on a hit here, so each valid contact during its short life
            // is hit.
            if (StandardBulletCollisionVictimCheckNonDestructible(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            if (light != null)
            {
                // The range rises by 0.2 per update until it exceeds 14, then falls until it is at
                // or below 10; the step still applies on the update that flips the flag, so 14.1
                // goes to 14.3 before falling.
                if (lightFlickerUp)
                {
                    if (light.Range > 14)
                    {
                        lightFlickerUp = false;
                    }
                    light.Range += 0.2f;
                }
                else
                {
                    if (light.Range <= 10)
                    {
                        lightFlickerUp = true;
                    }
                    light.Range -= 0.2f;
                }
            }


            base.Update(time);
            if (!remove_me)
            {
                if (!positionSet)
                {
                    // Triggered one second after firing; positionSet keeps this branch from
                    // running again.
                    if (uber_Misc.has_time_expired(1, fire_time, time))
                    {
                        CreateStandardBodyExt(Category.Cat11, fire_position);
                        SetDirectionRotationInstant(fire_position);
                        positionSet = true;

                        screen_source.TriggerPEMParticle(spell_source.particle_explosion2, MyPositionInPixels, visual_scale);
                        screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                    }
                }


                // After 1.1 seconds the bullet dies, so the body made at 1 second exists for about
                // 0.1 seconds.
                if (uber_Misc.has_time_expired(1.1f, fire_time, time))
                {
                    if (light != null)
                    {
                        light.Range = 100;
                    }
                    Die(true);
                }
                else
                {
                    // The circle radius is elapsed seconds times current_bullet_size, so at 0.5 s
                    // with size 4 the radius is 2; a new drawer with a green and a lime circle is
                    // added every update of the first second.
                    if ((time.gameTime - fire_time).TotalSeconds < 1)
                    {
                        LightningDrawer drawer = new LightningDrawer(screen_source, true, false);
                        drawer.AddCircle(fire_position, (float)((time.gameTime - fire_time).TotalSeconds / 1) * current_bullet_size,
                            3, Color.Green, 100, 50);
                        drawer.AddCircle(fire_position, (float)((time.gameTime - fire_time).TotalSeconds / 1) * current_bullet_size,
                            1, Color.Lime, 100, 50);
                        screen_source.objects.Add(drawer);
                    }
                }
            }
        }

        public override void PostPhysicsUpdate(RunersTime time)
        {
            base.PostPhysicsUpdate(time);
            // Runs after base.PostPhysicsUpdate, so for the first second the light is left at
            // fire_position in display units.
            if ((time.gameTime - fire_time).TotalSeconds < 1)
            {
                if (light != null)
                {
                    light.X = (ConvertUnits.ToDisplayUnits(fire_position)).X;
                    light.Y = (ConvertUnits.ToDisplayUnits(fire_position)).Y;
                }
            }
        }
    }
}
