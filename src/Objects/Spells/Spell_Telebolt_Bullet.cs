/*
 * A teleporting beam. Its ray cast traces from the caster to the exit point, handles the first
 * fixture reported, moves the caster's body to the exit and fires trail particles at both ends.
 * While buffered, Draw shows a guide line from the caster to the exit. Once unbuffered, it spawns
 * a one-off white and yellow lightning beam to the hit point and marks itself for removal. Update
 * only runs the base beam update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_Telebolt_Bullet : Bullet
    {
        Fixture target_fixture;
        Vector2 target_point;
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;

        public Spell_Telebolt_Bullet(Spell source, Vector2 exit, int unique_id_override, SpellCastData cast_data)
            : base(65, unique_id_override, source, cast_data)
        {
            // Facing points from the owner to the exit. The helper returns degrees, hence the
            // conversion to radians.
            this.SetDirectionRotationStandard(MathHelper.ToRadians(uber_Misc.GetDegreesBetweenPoints(
                spell_source.owner.body.Position, exit)));

            rayDestination = exit;
        }

        public override void RayCast(RunersTime time, object data)
        {
            // With no caster body there is nothing to teleport, so the whole step, sound included,
            // is skipped.
            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                screen_source.PlaySEMSoundEffect(rayDestination,
                    spell_source.s_fire, spell_source.s_fire_volume);
                this.rayOrigin = spell_source.owner.body.Position;
                // target_fixture and target_point are filled by reference, with RayCollisionCheck
                // passed as the per-fixture check.
                uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

                if (target_fixture != null)
                {
                    RayCollisionEvent(target_fixture, target_point);
                }

                // Moving the body only after the cast keeps rayOrigin at the caster's starting
                // spot, so the beam and the first particle mark where the teleport began.
                spell_source.owner.body.Position = rayDestination;

                screen_source.TriggerPEMParticle(spell_source.particle_trail,
                    ConvertUnits.ToDisplayUnits(rayOrigin));
                screen_source.TriggerPEMParticle(spell_source.particle_trail2,
                    ConvertUnits.ToDisplayUnits(rayDestination));
            }
        }

        public override void Update(RunersTime time)
        {
            this.BeamUpdate();
        }

        public override void Die(bool expired)
        {
            
        }

        public override void Draw(RunersTime time)
        {
            if (remove_me) { return; }

            if (!this.buffered)
            {
                LightningDrawer light = new LightningDrawer(screen_source, true, true);
                light.AddBeam(rayOrigin, target_point, 5.0f, 5, 2, Color.White, 255, 20);
                light.AddBeam(rayOrigin, target_point, 5.0f, 5, 2, Color.Yellow, 255, 20);

                screen_source.objects.Add(light);

                // Marking removal right after spawning the lightning keeps the beam from being
                // queued again on the next draw.
                remove_me = true;
                this.CleanBody();
            }
            else
            {
                if (spell_source.owner != null && spell_source.owner.body != null)
                {
                    LightningDrawer.DrawBufferLine(screen_source,
                        spell_source.owner.body.Position, rayDestination);
                }
            }
        }
    }
}
