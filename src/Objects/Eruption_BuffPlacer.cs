using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects
{
    /// <summary>
    /// One molten wall piece of the eruption event. A player standing in it is burned and thrown
    /// back, and each burn counts toward the event's limit through TouchFlame.
    /// </summary>
    class Eruption_BuffPlacer : BuffPlacer
    {
        Eruption_Handler hsource;

        public Eruption_BuffPlacer(Eruption_Handler handler, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(83, null, handler.screen_source, unique_id_override, cast_data)
        {
            shooter_category = Category.Cat6;
            hsource = handler;

            applies_on_contact.Add(new Eruption_BuffPlacer_Buff(this));
            body.Position = position;

            hazard_particle = screen_source.RegisterPEMParticle("particles/xml/fire_pit_small", ParticleDepth.UnderObjects);

            handles_room_bounds = false;

            entity_contact_function = delegate(Updatable u)
            {
                if (u is Player && u.body != null)
                {
                    hsource.TouchFlame();
                    u.ApplyForce(uber_Misc.GetVectorToVector(body.Position, u.body.Position), 2100);
                }
            };
        }
    }
}
