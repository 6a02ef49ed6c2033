/*
 * Defines a small bullet that starts at a given origin in collision category 11. It hits victims
 * on contact and dies on walls without ever resolving a physics contact. While it updates, it
 * shows the spell's second trail particle.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects.Buffs;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Poltergeist_SmallBullet : Bullet
    {
        public Spell_Poltergeist_SmallBullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(206, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Victims are hit but not stopped; the bullet still goes on to the wall check below.
            if (StandardBulletCollisionVictimCheck(b))
                ((Updatable)b.Body.UserData).OnHit(this);

            // A wall contact kills the bullet through Die(true), the expired path.
            if (StandardBulletCollisionWallCheck(b, false))
                this.Die(true);

            // Always false, so Farseer cancels every contact and the bullet never bounces or
            // pushes anything.
            return false;
        }

        public override void Update(RunersTime time)
        {
            // particle_trail lives on the shared spell, so it is swapped to particle_trail2 only
            // for the length of base.Update and then put back. Other bullets of the same spell
            // still see the normal trail.
            int t = spell_source.particle_trail;
            spell_source.particle_trail = spell_source.particle_trail2;
            base.Update(time);
            spell_source.particle_trail = t;
        }
    }
}
