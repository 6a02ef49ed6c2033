/*
 * A large sand-spray projectile whose physics body is a wedge sized from current_bullet_size. The
 * constructor builds and registers that body, points it along the cast direction, and plays the
 * fire sound. It then tunes the trail emitters' rotation, scale and release speed to that
 * direction and size, and triggers a backglow. On contact, every victim passing
 * StandardBulletCollisionVictimCheck gets OnHit, except bodies in Cat9.
 * Spell_EarthBoss2_SandSpray_Buff is queued in applies_on_hit for those hits.
 */
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using Microsoft.Xna.Framework;
using ProjectMercury.Renderers;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using ProjectMercury;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_EarthBoss2_Large_SandSpray_Bullet : Bullet
    {
        private float size = 1f;
        /// <summary>
        /// This is size divided by 8, so particle effects keep their normal strength at size 8.
        /// </summary>
        private float size_multiplier = 1f;

        public Spell_EarthBoss2_Large_SandSpray_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(322, unique_id_override, spell_source, cast_data)
        {
            applies_on_hit.Add(new Spell_EarthBoss2_SandSpray_Buff(this));

            size = current_bullet_size;
            // For example, a bullet size of 4 gives 0.5, so the cone releases particles at 300
            // with a variation of 200 instead of 600 and 400.
            size_multiplier = current_bullet_size / 8f;

            // The four vertices give a base 1 wide at y = 0 that widens to 2/3 of size at y =
            // -size. At size 3, the far edge runs from -1 to 1 at y = -3.
            Vertices getstuckvertices = new Vertices(new Vector2[] { new Vector2(-0.5f, 0f), new Vector2(-size * 0.333333f, -size), new Vector2(size * 0.333333f, -size), new Vector2(0.5f, 0f) });
            body = BodyFactory.CreatePolygon(screen_source.World, getstuckvertices, 1.0f);

            body.CollisionCategories = Category.Cat11;

            body.OnCollision += CollisionEvent;
            // Storing this bullet in UserData lets other objects' collision handlers cast the body
            // back to it.
            body.UserData = this;

            // Position and rotation are set only after the body exists.
            SetBodyPosition();
            // The body turns by Globals.QuartPI * 2 from the travel direction, and the polygon
            // emitter turns the same way. The cone emitter keeps the raw direction_radians.
            SetDirectionRotationStandard(direction_radians + Globals.QuartPI * 2);
            // PLAY THE FIRE SOUND
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);


            // SETUP PARTICLES
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as PolygonEmitter).Rotation = direction_radians + Globals.QuartPI * 2;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as PolygonEmitter).Scale = size_multiplier;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as ConeEmitter).Direction = direction_radians;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as ConeEmitter).ReleaseSpeed = new VariableFloat { Value = 600 * size_multiplier, Variation = 400 * size_multiplier };
            // The backglow is triggered once, at the bullet's starting pixel position.
            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels); // CREATE BACKGLOW


        }



        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                // Bodies in Cat9 pass the victim check but are skipped and get no OnHit.
                if (b.Body.CollisionCategories != Category.Cat9)
                {
                    (b.Body.UserData as Updatable).OnHit(this);
                }
            }

            // Returning false tells Farseer to ignore the contact, so the bullet passes through
            // whatever it touches.
            return false;
        }







    }
}
