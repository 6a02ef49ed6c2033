/*
 * A large fire pit hazard: a BuffPlacer with data index 10 and shooter category Cat6, placed at
 * the given position. It applies Hazard_Firepit_Buff to whatever it touches and is shown by a fire
 * particle drawn under objects.
 */
namespace Runers.Objects
{
    class Hazard_Firepit_Large : BuffPlacer
    {
        System.TimeSpan last_particle_tick = System.TimeSpan.Zero;

        public Hazard_Firepit_Large(Runers.ScreenSystem.PhysicsGameScreen source, Microsoft.Xna.Framework.Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(10, null, source, unique_id_override, cast_data)
        {
            this.shooter_category = FarseerPhysics.Dynamics.Category.Cat6;
            this.applies_on_contact.Add(new Hazard_Firepit_Buff());
            this.body.Position = position;
            hazard_particle = this.screen_source.RegisterPEMParticle("particles/xml/fire_pit_large", Runers.ScreenSystem.ParticleDepth.UnderObjects);
        }
    }
}
