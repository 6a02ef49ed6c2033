/*
 * A spell that fires two jittered star bullets, the second 0.25 after the first. Both share one
 * cast data and each lives a random time. Shoot is gated by CheckReadyAndApplybuffs, and the
 * Script it builds is added to the screen's objects so the timed spawns run. CreateMaskBody builds
 * a four-pointed star body at a given scale.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Dinixias_Stars : Spell
    {
        public Spell_Phoenix_Matriarch_Dinixias_Stars(Updatable owner, bool setup, int unique_id_override) : base(334, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dinixias_stars_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/dinixias_stars_explode");
            s_explode_volume = 0.1f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/dinixias_star_puddle",ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0.0f;

            // Made once per cast, so both timed bullets carry the same cast data.
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction main_function = delegate(RunersTime time, object data)
            {
                // Checked at spawn time because the owner may be gone by the 0.25 mark.
                if (owner != null && owner.body != null)
                {
                    // Aim is the owner's rotation at the moment of spawning, jittered by up to
                    // ±0.2 radians.
                    Spell_Phoenix_Matriarch_Dinixias_Stars_Bullet temp = new Spell_Phoenix_Matriarch_Dinixias_Stars_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-.2f, .2f), -1, cast_data);
                    temp.FinalizeSetup();
                    // Set after FinalizeSetup, so each bullet's duration becomes a random value
                    // between 0.25 and 1.5.
                    temp.duration = Globals.RandomFloatBetween(.25f, 1.5f);
                    bullets.Add(temp);
                }
            };

            Script s = new Script();
            s.AddFunction(main_function, 0.0f);
            s.AddFunction(main_function, .25f);

            // Adding the script to the screen's objects is what makes the two timed spawns run.
            this.screen_source.objects.Add(s);

            return GetCurrentGlobalCooldown();
        }

        /// <summary>
        /// A 2·scale square centered on the origin, plus four triangles on its edges pointing out
        /// to 4·scale along −y, +y, +x and −x; all fixtures have density 1.
        /// </summary>
        public Body CreateMaskBody(float scale)
        {
            Body body = new Body(screen_source.World);
            FarseerPhysics.Factories.FixtureFactory.AttachRectangle(2 * scale, 2 * scale, 1, new Vector2(0, 0), body);
            {
                FarseerPhysics.Common.Vertices vertices = new FarseerPhysics.Common.Vertices();
                // Base on the square's top edge from (−1,−1) to (1,−1), with the tip at (0,−4);
                // the other three blocks mirror this on the other sides.
                vertices.Add(new Vector2(-1 * scale, -1 * scale));
                vertices.Add(new Vector2(0 * scale, -4 * scale));
                vertices.Add(new Vector2(1 * scale, -1 * scale));
                FarseerPhysics.Factories.FixtureFactory.AttachPolygon(vertices, 1, body);
            }
            {
                FarseerPhysics.Common.Vertices vertices = new FarseerPhysics.Common.Vertices();
                vertices.Add(new Vector2(1 * scale, 1 * scale));
                vertices.Add(new Vector2(0 * scale, 4 * scale));
                vertices.Add(new Vector2(-1 * scale, 1 * scale));
                FarseerPhysics.Factories.FixtureFactory.AttachPolygon(vertices, 1, body);
            }
            {
                FarseerPhysics.Common.Vertices vertices = new FarseerPhysics.Common.Vertices();
                vertices.Add(new Vector2(1 * scale, -1 * scale));
                vertices.Add(new Vector2(4 * scale, 0 * scale));
                vertices.Add(new Vector2(1 * scale, 1 * scale));
                FarseerPhysics.Factories.FixtureFactory.AttachPolygon(vertices, 1, body);
            }
            {
                FarseerPhysics.Common.Vertices vertices = new FarseerPhysics.Common.Vertices();
                vertices.Add(new Vector2(-1 * scale, 1 * scale));
                vertices.Add(new Vector2(-4 * scale, 0 * scale));
                vertices.Add(new Vector2(-1 * scale, -1 * scale));
                FarseerPhysics.Factories.FixtureFactory.AttachPolygon(vertices, 1, body);
            }

            return body;
        }
    }
}
