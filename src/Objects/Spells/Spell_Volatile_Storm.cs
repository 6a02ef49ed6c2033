/*
 * Implements a channelled spell. When cast, it builds a script of timed steps, one every 0.1
 * seconds for component 1 seconds, in a repeating pattern of two particle pulses at the owner
 * followed by one launch step. Each launch step looks for the nearest enemy within component 0
 * distance of the owner and, if it finds one, fires a Volatile Storm bullet at it using cast data
 * built once at cast time. The script is added to the screen's object list.
 */
using System;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Krypton;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using ProjectMercury.Modifiers;

namespace Runers.Objects.Spells
{
    class Spell_Volatile_Storm : Spell
    {
        /// <summary>
        /// Particle handle for the storm effect. Every scheduled step, pulse or launch, emits it at
        /// the owner.
        /// </summary>
        private int volatile_storm = -1;
        public Spell_Volatile_Storm(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.VolatileStorm, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.07f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
            volatile_storm = screen_source.RegisterPEMParticle("particles/xml/volatile_storm", ParticleDepth.UnderObjects);
        }
        public override float Shoot()
        {
            //First and foremost!
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0.0f; //Cannot shoot, just return.
            }
            // Built once at cast and shared by every bullet that any launch step fires.
            SpellCastData scd = CreateSpellCastData();
            ScriptFunction scr_launch = 
                new ScriptFunction(new Action<object, object>((timer, data) =>
                {
                    // The owner or its body may be gone by the time a step runs, so launch steps
                    // check both.
                    if (owner != null && owner.body != null)
                    {
                        // Component 0 is read when the step runs, not when the spell is cast.
                        Enemy enemy = uber_Misc.FindNearestEnemyWithinDistance(owner.body.Position, owner.screen_source.objects, GetComponent(this, 0));
                        {
                            screen_source.TriggerPEMParticle(volatile_storm, owner.MyPositionInPixels);
                            if (enemy != null)
                            {
                                Spell_Volatile_Storm_Bullet bullet = new Spell_Volatile_Storm_Bullet(this, uber_Misc.GetRadiansBetweenPoints(owner.body.Position, enemy.body.Position), -1, scd);
                                bullet.FinalizeSetup(); //MUST BE CALLED BEFORE BULLETS CAN BE SHOT!!!
                                bullets.Add(bullet);
                                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);
                            }
                        }
                    }
                }));
            ScriptFunction scr_totem =
                new ScriptFunction(new Action<object, object>((timer, data) =>
                {
                    {
                        screen_source.TriggerPEMParticle(volatile_storm, owner.MyPositionInPixels);
                    }
                }));
            float interval = 0.1f;
            float duration = GetComponent(this, 1);
            Script script = new Script();
            float current_run_on_time = 0f;
            int total_count = 0;
            // Example: a duration of 1.0 gives about 11 steps at 0, 0.1 and so on up to 1.0, and
            // float rounding may drop the last one. The pattern is pulse, pulse, launch, so there
            // are 3 launches. A duration of 0 still schedules a single pulse at time 0.
            while (duration >= 0f)
            {
                // Every third step launches a bullet. The two steps before it only pulse the
                // particle.
                if (total_count == 2)
                {
                    script.AddFunction(scr_launch, current_run_on_time);
                    total_count = 0;
                }
                else {
                    script.AddFunction(scr_totem, current_run_on_time);
                    ++total_count;
                }
                current_run_on_time += interval;
                duration -= interval;
            }
            screen_source.objects.Add(script);
            // Returns the global cooldown once the script is scheduled, and 0 when the spell is
            // not ready.
            return GetCurrentGlobalCooldown();
        }
    }
}
