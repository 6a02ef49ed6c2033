/*
 * A boss spell that fires a burst of five bolts. Shoot runs the ready check once, creates one cast
 * data shared by every bolt and schedules a script that spawns a bolt at 0, 0.35, 0.7, 1.05 and
 * 1.4 seconds. It then returns the global cooldown at once, without waiting for the bolts.
 */
using FarseerPhysics.Factories;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects.Spells
{
    //Spell_AirBoss1_Powerbolt
    class Spell_AirBoss1_Powerbolt : Spell
    {
        public Spell_AirBoss1_Powerbolt(Updatable owner, bool setup, int unique_id_override)
            : base(422, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.07f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            s_explode_cooldown = 1;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/powerbolt_hit");
        }

        public override float Shoot()
        {
            if(!CheckReadyAndApplybuffs(true)) return 0f;

            // Created before scheduling, so all five bolts carry the same cast data even though
            // they spawn later.
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction sf = new ScriptFunction((time, data) =>
            {
                // Each delayed call skips its bolt if the owner or its body is gone by then.
                if (owner != null && owner.body != null)
                {
                    // The cast position is fetched when each bolt spawns, so later bolts follow
                    // any change in it; the heading is the angle from the owner's body to that
                    // point.
                    Vector2 position = GetInstantCastPosition((float)100f);

                    Spell_AirBoss1_Powerbolt_Bullet new_bullet
                        = new Spell_AirBoss1_Powerbolt_Bullet(this,
                            uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(owner.body.Position, position)), -1,
                            cast_data);
                    new_bullet.FinalizeSetup();
                    bullets.Add(new_bullet);
                }
            });

            Script s = new Script();
            for (int i = 0; i < 5; i++)
            {
                s.AddFunction(sf, (float)0.35f * i, null, false);
            }

            screen_source.objects.Add(s);


            return GetCurrentGlobalCooldown();
        }
    }
}
