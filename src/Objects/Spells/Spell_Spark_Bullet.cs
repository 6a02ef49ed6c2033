/*
 * Makes the Spark spell's hit an instant ray instead of a travelling projectile. RayCast traces
 * from the caster's position along the bullet direction for the spell's range and reports the
 * first fixture hit. Draw then spawns a one-off lightning beam to the hit point and removes the
 * bullet. While buffered, Draw only shows a preview line of the full range.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;


namespace Runers.Objects.Spells
{
    class Spell_Spark_Bullet : Bullet
    {
        Fixture target_fixture;
        Vector2 target_point;
        private Vector2 rayOrigin = Vector2.Zero;
        private Vector2 rayDestination = Vector2.Zero;

        float range;

        public Spell_Spark_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(12, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            // Range is read from the spell's component 0 and fixes the ray length.
            range = GetComponent(spell_source, 0);
        }

        public override void RayCast(RunersTime time, object data)
        {
            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                rayOrigin = spell_source.owner.body.Position;
                screen_source.PlaySEMSoundEffect(rayOrigin, spell_source.s_fire, spell_source.s_fire_volume);

                rayDestination = rayOrigin + Vector2.Multiply(direction, range);

                // target_fixture and target_point are filled through ref parameters; the collision
                // event fires only when a fixture was hit.
                uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

                if (target_fixture != null)
                {
                    RayCollisionEvent(target_fixture, target_point);
                }
            }
        }

        public override void Die(bool expired)
        {
        }

        public override void Draw(RunersTime time)
        {
            if (remove_me)
            {
                return;
            }

            if (buffered)
            {
                if (spell_source.owner != null && spell_source.owner.body != null)
                {
                    LightningDrawer.DrawBufferLine(screen_source, spell_source.owner.body.Position, spell_source.owner.body.Position + Vector2.Multiply(direction, range));
                }
            }
            else
            {
                // The beam is added to screen_source.objects as its own object, so it outlives
                // this bullet. The bullet then marks itself for removal and clears its body on
                // this first unbuffered draw.
                LightningDrawer batch = new LightningDrawer(screen_source, true, true);
                batch.AddBeam(rayOrigin, target_point, 5.0f, 5.0f, 1, Color.White, 255, 20);

                screen_source.objects.Add(batch);

                remove_me = true;
                CleanBody();
            }
        }

        public override void Update(RunersTime time)
        {
            BeamUpdate();
        }
    }
}
