/*
 * Bullet that starts at its owner's position, with its angle taken from the cast direction. Each
 * update it passes that angle and a radius swinging between about 3 and 13 to HandleDevilPosition.
 * It ignores room bounds and dies on its first hit on an active victim.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Maniacal_Jester_Remote_Devils_Bullet : Bullet
    {
        float current_angle;
        float current_radius;
        bool radius_going_in;

        public Spell_Maniacal_Jester_Remote_Devils_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(245, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            this.body.Position = source.owner.body.Position;
            this.current_angle = direction_radians;
            handles_room_bounds = false;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Only victims that pass the standard check and are Active are hit, after which the
            // bullet dies; false is returned either way.
            if (StandardBulletCollisionVictimCheck(b) && (b.Body.UserData as Updatable).active == Enums.ActiveState.Active)
            {
                (b.Body.UserData as Updatable).OnHit(this);
                Die(false);
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The radius starts at 0 and moving outward, growing by 0.1 per update. Past 13 (about
            // 13.1, after roughly 131 updates) it turns inward, and below 3 (about 2.9) it turns
            // outward again.
            if (radius_going_in)
            {
                current_radius -= 0.1f;
            }
            else
            {
                current_radius += 0.1f;
            }

            if (current_radius < 3)
            {
                radius_going_in = false;
            }

            if (current_radius > 13)
            {
                radius_going_in = true;
            }

            // current_angle is passed by ref so the helper can carry changes to the angle into the
            // next update.
            HandleDevilPosition(ref current_angle, current_radius);
        }
    }
}
