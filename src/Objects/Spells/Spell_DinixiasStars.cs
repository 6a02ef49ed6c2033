/*
 * Fires Dinixia's Stars as a three-shot burst with a slight random spread, and builds a
 * star-shaped physics body on request. Cast data is captured once and shared by all three delayed
 * bullets.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Spell_DinixiasStars : Spell
    {
        public Spell_DinixiasStars(Updatable owner, bool setup, int unique_id_override)
            : base(278, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dinixias_stars_shoot");
            this.s_fire_volume = .10f;

            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/dinixias_stars_explode");
            this.s_explode_volume = .10f;

            this.particle_placer_puddle =
                screen_source.RegisterPEMParticle("particles/xml/dinixias_star_puddle", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // All three bullets share this one cast data, taken at the moment of casting.
            var cast_data = CreateSpellCastData();

            ScriptFunction action = (RunersTime time, object data) =>
                {
                    if (owner != null && this.owner.body != null)
                    {
                        // Each shot adds a random offset between -0.2 and 0.2 radians to the
                        // owner's current rotation, so the three shots spread slightly.
                        Spell_DinixiasStars_Bullet b = new Spell_DinixiasStars_Bullet(this, this.owner.body.Rotation + Globals.RandomFloatBetween(-.2f, .2f), -1, cast_data);
                        b.FinalizeSetup();
                        bullets.Add(b);
                    }
                };

            Script s = new Script();
            // The three actions are scheduled at delays of 0, .2 and .4. Each one checks the owner
            // again before firing.
            s.AddFunction(action, 0);
            s.AddFunction(action, .2f);
            s.AddFunction(action, .4f);

            screen_source.objects.Add(s);

            return GetCurrentGlobalCooldown();
        }

        /// <summary>
        /// Builds a four-pointed star. It has a central square 2·scale wide and four triangles
        /// whose tips reach 4·scale along each axis. At scale 0.5, the square spans -0.5 to 0.5 and
        /// the tips reach ±2. All fixtures have density 1.
        /// </summary>
        public Body CreateMaskBody(float scale)
        {
            // The body is created in the screen's physics World, so it exists in the simulation
            // from the moment it is made.
            Body b = new Body(this.screen_source.World);

            FixtureFactory.AttachRectangle(2.0f * scale, 2.0f * scale, 1, new Vector2(0, 0), b);

            Vertices v = new Vertices(new Vector2[] { new Vector2(-scale, -scale), new Vector2(0, -4 * scale), new Vector2(scale, -scale) });
            FixtureFactory.AttachPolygon(v, 1, b);

            v = new Vertices(new Vector2[] { new Vector2(scale, scale), new Vector2(0, 4 * scale), new Vector2(-scale, scale) });
            FixtureFactory.AttachPolygon(v, 1, b);

            v = new Vertices(new Vector2[] { new Vector2(scale, -scale), new Vector2(4 * scale, 0), new Vector2(scale, scale) });
            FixtureFactory.AttachPolygon(v, 1, b);

            v = new Vertices(new Vector2[] { new Vector2(-scale, scale), new Vector2(-4 * scale, 0), new Vector2(-scale, -scale) });
            FixtureFactory.AttachPolygon(v, 1, b);

            return b;
        }
    }
}
