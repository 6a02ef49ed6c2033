/*
 * Bullet for the warlock blast. Its constructor builds a Cat3 body at the spell's position, aims
 * it and plays the fire sound. For bullet types 1 and 2 it also lays out path points.
 * CollisionEvent handles three cases: it knocks back and hits the opposing side, it hits Cat9
 * bodies, and it ends on walls.
 */
using System;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Joints;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects.Spells
{
	class Eruption_Warlock_Blast_Bullet : Bullet
	{
		public Eruption_Warlock_Blast_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data, int bulletType)
            : base(391, unique_id_override, spell_source, cast_data)
		{
			CreateStandardBody(Category.Cat3);
			SetBodyPosition();

			SetDirectionRotationStandard(direction_radians);

			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

			this.apply_force_when_finalized = true;

            // Type 1: for the first ten points, x = 1 − cos(pπ/10) climbs from 0 to about 1.95.
            // From p = 10 on, x = 2·sin(pπ/10 − π/2) starts at 2 and swings between −2 and 2 every
            // 20 points. Meanwhile y drops by 2/7 per point, so p = 7 gives −2.
            if (bulletType == 1)
            {
                for (int p = 0; p < 10; p++)
                {
                    AddPathPoint((float)Math.Cos((float)p/10*Math.PI) * -1 + 1, (-p/7f)*2f, 1.0f);
                }
                for (int p = 10; p < 100; p++)
                {
                    AddPathPoint((float)Math.Sin((float)p/10*Math.PI-(float)Math.PI/2)*2, (-p/7f)*2f, 1.0f);
                }
            }
            else if (bulletType == 2)
            {

                // end equals 0.1 + 0.04p at point p, so the swing widens: 2·end is 1.0 at p = 10
                // and about 8.1 at p = 99. The third value also grows, as 1 + end.
                float end = .1f;
                for (int p = 0; p < 10; p++)
                {
                    AddPathPoint((float)Math.Cos((float)p / 10 * Math.PI) * -end + end, (-p / 7f) * 2f, 1.0f+end);
                    end = end + .04f;
                }
                for (int p = 10; p < 100; p++)
                {
                    AddPathPoint((float)Math.Sin((float)p / 10 * Math.PI - (float)Math.PI / 2) * 2 * end, (-p / 7f) * 2f, 1.0f+end);
                    end = end+.04f;
                }
            }
		}

		const float StandardKnockbackForce = 1500f;

		public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // && binds tighter than ||, so this is true when the shooter and the body are Cat2 and
            // Cat4 in either order.
            if (shooter_category == Category.Cat2 && b.Body.CollisionCategories == Category.Cat4 ||
                shooter_category == Category.Cat4 && b.Body.CollisionCategories == Category.Cat2)
            {
                ((Updatable)b.Body.UserData).ApplyForce(direction, StandardKnockbackForce);

                ((Updatable)b.Body.UserData).OnHit(this);

                // After a hit on the other side the bullet dies and reports false. A Cat9 hit or a
                // wall also ends the bullet but reports true.
                Die(false);

                return false;
            }
            else if (b.Body.CollisionCategories == Category.Cat9)
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                Die(false);
                return true;
            }
            else if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }

            return false;
        }
		
	}
}
