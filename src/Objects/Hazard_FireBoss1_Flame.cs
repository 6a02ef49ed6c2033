/*
 * Places a small flame hazard at a given position that applies the fire boss flame buff on contact
 * and shows a fire-pit particle under objects. Outside performance mode it also adds an orange-red
 * light whose range Update flickers up and down before running the base BuffPlacer update.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects
{
    class Hazard_FireBoss1_Flame : BuffPlacer
    {
        public Hazard_FireBoss1_Flame(PhysicsGameScreen source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(80, null, source, unique_id_override, cast_data)
        {
            shooter_category = Category.Cat4;
            applies_on_contact.Add(new Hazard_FireBoss1_Flame_Buff(this));

            body.Position = position;

            hazard_particle = screen_source.RegisterPEMParticle("particles/enemies/fireboss2/fire_pit_small", ParticleDepth.UnderObjects);

            // Performance mode skips the light entirely, so Update must cope with light being
            // null.
            if (!Globals.performance_mode)
            {
                LoadLight(screen_source, screen_source.mLightTexture, 10, Color.OrangeRed, 3f, 2, Krypton.Lights.ShadowType.Illuminated, true, true);
                if (light != null)
                {
                    light.expire_period = 0.2f;
                }
            }
        }

        public override void Update(RunersTime time)
        {
            if (light != null)
            {
                // The range moves 0.2 per frame, and the flag flips one step after a bound is
                // crossed: going up, 12.2 > 12 flips it and one more +0.2 gives about 12.4; going
                // down, 9 flips it and -0.2 gives about 8.8.
                if (lightFlickerUp)
                {
                    if (light.Range > 12)
                    {
                        lightFlickerUp = false;
                    }
                    light.Range += 0.2f;
                }
                else
                {
                    if (light.Range <= 9)
                    {
                        lightFlickerUp = true;
                    }
                    light.Range -= 0.2f;
                }
            }

            base.Update(time);
        }
    }
}
