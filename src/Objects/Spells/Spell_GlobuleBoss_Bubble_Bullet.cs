/*
 * Implements a boss bubble projectile whose circular collision shape grows each update by 0.04,
 * from 0.3 toward a maximum of 4. The trail particle's release scale tracks the bubble's size. It
 * has a duration of 15. Its first contact with a victim or a wall makes it die, and a victim
 * contact also hits that victim.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_Bubble_Bullet : Bullet
    {


        /// <summary>
        /// Starting radius of the collision circle; it grows in Update and also drives the particle
        /// scale.
        /// </summary>
        float bubble_size = 0.3f;
        float max_bubble_size;
        float bubble_grow_speed;
        Vector2 position = Vector2.Zero;
        float random_rot;


        public Spell_GlobuleBoss_Bubble_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(256, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            position = body.Position;
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            random_rot = Globals.RandomFloat(MathHelper.TwoPi);
            bubble_grow_speed = 0.04f;
            max_bubble_size = 4;
            duration = 15;

        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Once the bubble is marked for removal, further contacts are ignored, so a dying
            // bubble cannot hit again.
            if (remove_me)
            {
                return false;
            }

            if (StandardBulletCollisionVictimCheck(b))
            {

                // Aims direction from the bubble to the victim just before the hit is applied.
                direction = uber_Misc.GetVectorToVector(body.Position, ((Updatable)b.Body.UserData).body.Position);
                ((Updatable)b.Body.UserData).OnHit(this);
                Die(false);
                return true;
            }

            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }

            return false;
        }

        public override void Update(Utilities.RunersTime time)
        {

            ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseScale.Value = bubble_size * 55;
            if (!remove_me)
            {
                // Growing from 0.3 in steps of 0.04 takes 93 updates ((4 − 0.3) / 0.04 = 92.5) and
                // ends slightly past the cap at 4.02.
                if (bubble_size < max_bubble_size)
                {
                    bubble_size += bubble_grow_speed;
                    ((CircleShape)body.FixtureList[0].Shape).Radius = bubble_size;
                    ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseScale.Variation = 0;
                    body.Position = body.Position;

                }
                else

                {
                    ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseScale.Variation = 10;
                }

            }

            base.Update(time);


        }

    }
}
