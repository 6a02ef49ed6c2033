/*
 * A delayed area strike at a fixed point. Setup emits the trail particle at fire_position. For the
 * first second, Update adds a black and a red circle that grow with elapsed time. At 1 second it
 * creates a Cat11 body there and plays the explosion particle and sound once, and at 1.1 seconds
 * it dies. Collisions call OnHit on the victim and never block movement.
 */
using Runers.Utilities;
using Runers.Framework;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using UberLibrary;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    internal class Challenge_Surprisiest_Assault_Firestorm_Bullet : Bullet
    {
        /// <summary>
        /// Guards the one-time body creation; without it every update after 1 second would create
        /// another body.
        /// </summary>
        bool positionSet = false;
        public Challenge_Surprisiest_Assault_Firestorm_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(377, unique_id_override, source, cast_data)
        {
            // fire_position is in physics units, which is why FinalizeSetup converts it with
            // ToDisplayUnits for the particle.
            fire_position = position;
            handles_room_bounds = false;
        }

        public override void FinalizeSetup()
        {
            screen_source.TriggerPEMParticle(spell_source.particle_trail, ConvertUnits.ToDisplayUnits(fire_position));
            base.FinalizeSetup();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Accepts the spell's own owner as well as standard victims, so the caster can be hit
            // by its own strike.
            if (StandardBulletCollisionVictimCheck(b) || b.Body.UserData == spell_source.owner)
            {
                if (b.Body.UserData != null)
                {
                    (b.Body.UserData as Updatable).OnHit(this);
                }
            }
            // Always false, so touching the strike never produces a physical response.
            return false;
        }


        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (!remove_me)
            {
                if (!positionSet && uber_Misc.has_time_expired(1, fire_time, time))
                {
                    CreateStandardBodyExt(Category.Cat11, fire_position);
                    SetDirectionRotationInstant(fire_position);
                    positionSet = true;

                    screen_source.TriggerPEMParticle(spell_source.particle_explosion2, MyPositionInPixels, this.visual_scale);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                }

                // The body exists only from 1 to 1.1 seconds after firing, so hits can land only
                // in that window.
                if (uber_Misc.has_time_expired(1.1f, fire_time, time))
                {
                    Die(true);
                }

                else
                {

                    // The radius fraction is elapsed/1. At 0.5 seconds with current_bullet_size 2,
                    // both circles get radius 1, reaching full size as the body appears.
                    if ((time.gameTime - fire_time).TotalSeconds < 1)
                    {
                        LightningDrawer lightning = new LightningDrawer(screen_source, true, false);
                        lightning.AddCircle(fire_position, (float)((time.gameTime - fire_time).TotalSeconds / 1) * current_bullet_size, 3, Color.Black, 100, 50);
                        lightning.AddCircle(fire_position, (float)((time.gameTime - fire_time).TotalSeconds / 1) * current_bullet_size, 1, Color.Red, 100, 50);

                        // A new drawer is added every update, so the circle is rebuilt each frame
                        // at its current radius.
                        screen_source.objects.Add(lightning);
                    }
                }
            }
        }
    }
}
