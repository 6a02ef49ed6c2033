/*
 * Sets up a small fire pit hazard: a buff placer built from placer data 9 at a given position,
 * which applies a fresh Hazard_Firepit_Buff to anything it touches and shows a fire particle drawn
 * under objects.
 */
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using System;
using Runers.Utilities;
using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    class Hazard_Firepit_Small : BuffPlacer
    {
        TimeSpan last_particle_tick = TimeSpan.Zero;
        public Hazard_Firepit_Small(PhysicsGameScreen source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(9, null, source, unique_id_override, cast_data)
        {
            shooter_category = Category.Cat6;
            applies_on_contact.Add(new Hazard_Firepit_Buff());
            body.Position = position;
            hazard_particle = this.screen_source.RegisterPEMParticle("particles/xml/fire_pit_small", ParticleDepth.UnderObjects);
        }
    }
}
