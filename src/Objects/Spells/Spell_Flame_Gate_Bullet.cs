using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// The Flame Gate burst's hit source. It is never fired or updated: its body at the caster
    /// only gives StandardAOEHit a point to push from, so it removes itself once the burst's hits
    /// are done.
    /// </summary>
    class Spell_Flame_Gate_Bullet : Bullet
    {
        public Spell_Flame_Gate_Bullet(Spell spell_source, int unique_id_override, SpellCastData cast_data)
            : base(318, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            use_particle_trail = false;

            Script.CallIn(screen_source, 0f, delegate(RunersTime time, object data) { Die(true); });
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return false;
        }
    }
}
