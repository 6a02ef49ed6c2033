/*
 * Magma Lazer is a beam faked with a single rectangular bullet body. The body never dies on
 * contact and is immune to outside forces. Each Update stretches the rectangle's far edge by
 * moving two vertices until the edge reaches a target length, and then pushes the body once along
 * its direction. It also works out where the beam tip sits in the world. The bullet dies when both
 * tip corners leave the room, and the trail emitter is laid across the tip.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
	class Spell_MagmaLazer_Bullet : Bullet
	{
        float target_length;

		public Spell_MagmaLazer_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) :
			base(112, unique_id_override, source, cast_data) 
		{ 
            //Very different, this bullet is artificially static and extends from a point.
            //It acts as an impromptu "Beam" or "Laser"
			body = BodyFactory.CreateRectangle(screen_source.World, current_bullet_size, current_bullet_size, current_density);
			body.IsStatic = false;
			body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
			body.CollisionCategories = Category.Cat11;
			body.UserData = this;
			SetBodyPosition();
			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
			SetDirectionRotationStandard(direction_radians);
			immune_to_forces = true;
            // Target length is one fifth of the base bullet speed; a base speed of 20 gives a beam
            // 4 units long.
            target_length = base_bullet_speed / 5f;
		}

        public override float GetCurrentBulletDamage()
        {
			return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletSpeed()
        {
			return GetComponent(spell_source, 2) * spell_cast_data.bullet_speed;
        }

        public override float GetCurrentBulletSize()
        {
			return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }

        /// <summary>
        /// Hits are reported to the victim, but returning false disables the physical contact, so
        /// the beam passes through targets and keeps hitting them.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
                (b.Body.UserData as Updatable).OnHit(this);

            //Bullet stays alive irregardless of collision, static fixture
            return false;
        }

        public override void Update(Utilities.RunersTime time)
        {
            //Bullet is technically alrdy "spawned"
            base.Update(time);

			if (body != null)
			{
                // Vertices 1 and 2 are pushed along local x, lengthening the edge from vertex 0 to
                // vertex 1. At speed 10 each update adds 0.04, so a beam starting at width 1 needs
                // about 75 updates to reach length 4. The check comes before growth, so the last
                // step may overshoot.
                if (target_length > Vector2.Distance(((PolygonShape)body.FixtureList[0].Shape).Vertices[0], ((PolygonShape)body.FixtureList[0].Shape).Vertices[1]))
                {
                    ((PolygonShape)body.FixtureList[0].Shape).Vertices[1] += new Vector2((current_bullet_speed * 0.004f), 0f);
                    ((PolygonShape)body.FixtureList[0].Shape).Vertices[2] += new Vector2((current_bullet_speed * 0.004f), 0f);
                    // Setting the body back to its own position and rotation makes it
                    // resynchronise its fixture with the edited vertices.
                    Vector2 tempPos = body.Position; body.SetTransform(ref tempPos, body.Rotation);

                    // This check after growth is true only on the update the beam first reaches
                    // full length, so the force is applied once.
                    if (target_length <= Vector2.Distance(((PolygonShape)body.FixtureList[0].Shape).Vertices[0], ((PolygonShape)body.FixtureList[0].Shape).Vertices[1]))
                    {
                        body.ApplyForce(Vector2.Multiply(direction, current_bullet_speed * body.Mass * 12f));
                    }
                }

                // The far corners are in body-local coordinates, so they are offset by the body
                // position and rotated by its angle to give world points for the room-bounds test
                // and the particle.
                Vector2 transform1 = uber_Misc.RotateAboutOrigin(body.Position + ((PolygonShape)body.FixtureList[0].Shape).Vertices[1], body.Position, MathHelper.ToDegrees(body.Rotation));
                Vector2 transform2 = uber_Misc.RotateAboutOrigin(body.Position + ((PolygonShape)body.FixtureList[0].Shape).Vertices[2], body.Position, MathHelper.ToDegrees(body.Rotation));

                // The beam ends only when both far corners lie outside the room; one corner still
                // inside keeps it alive.
                if (!screen_source.current_room.InsideRoomBounds(transform1) && !screen_source.current_room.InsideRoomBounds(transform2))
                {
                    Die(true);
                    return;
                }
				foreach (LineEmitter emitter in screen_source.GetPEMEmitter(spell_source.particle_trail2))
				{
					// Each trail emitter line is set at right angles to the beam and scaled to its
					// current size relative to the base size, so it spans the tip's width.
					emitter.Angle = body.Rotation + MathHelper.ToRadians(90);
					emitter.Length = 16 * current_bullet_size / bullet_data.base_bullet_size;
				}
				screen_source.TriggerPEMParticle(spell_source.particle_trail2, ConvertUnits.ToDisplayUnits((transform1 + transform2) / 2f));
			}

        }
	}
}
