/*
 * A large ice patch hazard: a BuffPlacer with data index 11 and shooter category Cat6, placed at
 * the given position. It applies Hazard_Icepatch_Buff on contact and is shown by an ice particle
 * drawn under objects.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects
{
    class Hazard_Icepatch_Large : BuffPlacer
    {
        TimeSpan last_particle_tick = TimeSpan.Zero;

        public Hazard_Icepatch_Large(PhysicsGameScreen source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(11, null, source, unique_id_override, cast_data)
        {
            this.shooter_category = Category.Cat6;
            this.applies_on_contact.Add(new Hazard_Icepatch_Buff());
            this.body.Position = position;
            hazard_particle = this.screen_source.RegisterPEMParticle("particles/xml/ice_patch_large", ParticleDepth.UnderObjects);
        }
    }
}
