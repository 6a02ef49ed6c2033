/*
 * Defines a boss water bullet that passes through up to four victims, slowing by a fixed
 * percentage on each hit, and dies on the fourth hit or on a wall. Its physics body is created in
 * Cat11, and the constructor applies the start position and direction. The collision handler
 * counts hits, and Update keeps the spell's trail emitter aligned with the bullet's rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury.Emitters;

using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_Waterfall_Bullet : Bullet
    {
        /// <summary>
        /// counter is the number of successful hits left. dampening is a percentage read from the
        /// spell's component 1 in the constructor.
        /// </summary>
        int counter = 4;
        float dampening = 1;

        public Spell_GlobuleBoss_Waterfall_Bullet(Spell source, Vector2 position, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base(255, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            body.Position = position;
            SetDirectionRotationStandard(direction_radians);

            // The bullet's force is applied when FinalizeSetup runs, not here.
            apply_force_when_finalized = true;

            dampening = GetComponent(spell_source, 1);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable target = (b.Body.UserData) as Updatable;

                if (target != null && body != null)
                {
                    // Only hits that OnHit accepts use up the counter and slow the bullet.
                    if (target.OnHit(this))
                    {
                        counter--;

                        // Each hit multiplies velocity by (1 - dampening/100). For example, with
                        // dampening 20 the speed becomes 0.8 of itself per hit, and about 0.41 of
                        // the original after four hits.
                        body.LinearVelocity *= (1f - dampening / 100f);

                        if (counter == 0)
                        {
                            Die(false);
                        }
                    }
                }
                // Returning false makes Farseer ignore the contact physically, so the bullet
                // passes through victims instead of bouncing off them.
                return false;
            }

            // Walls end the bullet, and the contact is kept by returning true.
            if (StandardBulletCollisionWallCheck(b))//if we didn't hit a victim and we are hitting a wall
            {
                Die(false);

                return true;
            }
            return false;
        }
        public override void Update(RunersTime time)
        {
            // Sets ReleaseRotation on the first emitter of the spell's trail particle to this
            // bullet's rotation before the base update runs.
            screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseRotation.Value = body.Rotation;
            
            base.Update(time);
        }
    }
}
