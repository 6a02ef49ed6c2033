/*
 * Moves a buff placer around a fixed circle centred on the spot where it was created, and applies
 * its hallway buff to whatever it touches. The constructor records that centre and adds the buff
 * to the contact list. Each Update moves the body to its next point on the circle before the base
 * placer logic runs.
 */
using System;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects
{
    class Challenge_Hallway_BuffPlacer : BuffPlacer
    {
        private float current_radius = 2f;
        private float current_angle;

        private Vector2 startPosition;

        public Challenge_Hallway_BuffPlacer(PhysicsGameScreen source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(79, null, source, unique_id_override, cast_data)
        {
            shooter_category = FarseerPhysics.Dynamics.Category.Cat6;
            applies_on_contact.Add(new Challenge_Hallway_BuffPlacer_Buff(this));
            body.Position = position;
            hazard_particle = screen_source.RegisterPEMParticle("particles/xml/fire_pit_large", ParticleDepth.UnderObjects);
            startPosition = position;
        }

        public override void Update(RunersTime time)
        {
            if (body != null)
            {
                // At 0.13 rad per update, one lap takes about 48 updates. The radius of 2 keeps
                // the body 2 units from the start point, and direction points outward from the
                // centre.
                current_angle += 0.13f;
                body.Position = startPosition + new Vector2((float)Math.Cos(current_angle) * current_radius, (float)Math.Sin(current_angle) * current_radius);
                direction = uber_Misc.GetVectorToVector(startPosition, body.Position);
            }

            base.Update(time);
        }
    }
}
