/*
 * Defines a bullet that loops out from its caster and back. Its radius grows by 0.07 per Update
 * until it passes 12, then shrinks by the same step, and the bullet dies once the radius falls
 * below 0.2. HandleDevilPosition places the bullet from current_angle and the radius, and it
 * receives the angle by ref. A hit works as in the stone devil bullet: OnHit, a push away from the
 * owner and death.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using Runers.ScreenSystem;
using Runers.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Stone_Devil_Flower_Bullet : Bullet
    {
        float current_angle;
        float current_radius;
        bool going_out = true;

        public Spell_Stone_Devil_Flower_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(381, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            // The owner and its body must exist here, because the bullet starts on the owner's
            // position.
            body.Position = source.owner.body.Position;
            current_angle = direction_radians;
            handles_room_bounds = false;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (base.StandardBulletCollisionVictimCheck(b) == true)
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                if (((Updatable)b.Body.UserData).body != null && this.spell_source.owner.body != null)
                    ((Updatable)b.Body.UserData).ApplyForce(UberLibrary.uber_Misc.GetVectorToVector(this.spell_source.owner.body.Position, ((Updatable)b.Body.UserData).body.Position), GetCurrentKnockback() * 350);
                this.Die(false);
                return true;
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Going out takes about 172 updates to pass 12 (ending near 12.04), and coming back
            // takes about 170 more to drop below 0.2, so one trip is about 342 updates.
            current_radius += .07f * (going_out ? 1 : -1);
            if (current_radius > 12)
            {
                going_out = false;
            }

            if (!going_out && current_radius < .2)
            {
                Die(true);
            }

            // This still runs in the Update where Die(true) was called.
            HandleDevilPosition(ref current_angle, current_radius);
        }
    }
}
