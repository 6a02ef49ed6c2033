/*
 * Rains drops onto random points around the caster over a short time and hits any object under
 * each drop. Shoot schedules many one-function scripts. Each one samples three points within the
 * radius and runs OnHit with a fresh Rain bullet on any victim found. It plays the rain particle
 * at every point whether or not something is hit. A sound function is scheduled on every eleventh
 * script.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Rain : Spell
    {
        public Spell_Rain(Updatable owner, bool setup, int unique_id_override) : base(156, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/rain_drop");
            s_fire_volume = 0.04f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/rain");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The radius is read once at cast time and captured by the drop function.
            float radius = GetComponent(this, 1);

            // Runs later from a script, so it checks the owner and its body on each run.
            ScriptFunction f_d = new ScriptFunction(delegate(RunersTime timer, object data)
            {
                if (owner != null && owner.body != null)
                {
                    for (int i = 0; i < 3; ++i)
                    {
                        Vector2 contact_point = UberLibrary.uber_Misc.RandomPointInCircle(owner.body.Position, radius);
                        Updatable victim = PointContactsObject(contact_point, GetPotentialAllVictimTypes());
                        if (victim != null && victim.body != null)
                        {
                            // The bullet is only finalized and passed to OnHit; it is not added to
                            // the bullets list.
                            Spell_Rain_Bullet b = new Spell_Rain_Bullet(this, -1, null);
                            // The drop's hit direction points from the caster to the victim.
                            b.direction = UberLibrary.uber_Misc.GetVectorToVector(owner.body.Position, victim.body.Position);
                            b.FinalizeSetup();
                            victim.OnHit(b);
                        }
                        screen_source.TriggerPEMParticle(particle_explosion, ConvertUnits.ToDisplayUnits(contact_point));
                    }
                }
            });

            ScriptFunction f_p = new ScriptFunction(delegate(RunersTime timer, object data)
            {
                if (owner != null && owner.body != null)
                {
                    screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                }
            });

            // Each iteration fires three drops, so the total is about component 0. Example: 90
            // gives 30 iterations and 90 drops spread over 0.29 seconds.
            int iterations = UberLibrary.uber_Misc.Round(GetComponent(this, 0) / 3);
            for (int i = 0; i < iterations; ++i)
            {
                Script script = new Script();
                script.AddFunction(f_d, i * 0.01f);
                // Sound plays at iterations 0, 11, 22 and so on, at most once per eleven
                // iterations.
                if(i % 11 == 0)
                    script.AddFunction(f_p, i * 0.01f);
                screen_source.objects.Add(script);
            }

            return GetCurrentGlobalCooldown();
        }
    }
}
