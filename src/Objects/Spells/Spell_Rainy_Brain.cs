/*
 * Implements a room-wide spell that, once cast, applies its on-hit buffs to every enemy in the
 * current room. It then schedules 19 identical rain effects, 0.1 seconds apart from 0 to 1.8
 * seconds. Setup registers the sound and particle and adds the Rainy Brain buff to the enemy buff
 * list only when buffs are not yet set up. Shoot handles readiness itself rather than through
 * CheckReadyAndApplybuffs, and refuses to cast into an empty room.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Rainy_Brain : Spell
    {
        public Spell_Rainy_Brain(Updatable owner, bool setup, int unique_id_override)
            : base(249, owner, setup, unique_id_override)
	    {

	    }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/rain_drop");
            s_fire_volume = 0.05f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/rainy_brain_rain");

            // The guard keeps repeated Setup calls from adding duplicate buffs.
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Spell_Rainy_Brain_Buff(this));
            }
        }

        public override float Shoot()
        {
            if (this.ready == false)
            {
                return 0;
            }
            else if (screen_source.current_room.enemies.Count <= 0)
            {
                return 0;
            }
            else
            {
                // These three assignments start the cooldown by hand in place of the shared
                // readiness helper.
                this.fire_time = screen_source.time.gameTime;
                this.current_cooldown = GetCurrentCooldown();
                this.ready = false;
                // Buffs are applied once at cast time; the scripted steps below only repeat
                // visuals and sound.
                foreach (Enemy e1 in screen_source.current_room.enemies)
                {
                    uber_Misc.ApplyBuffs(e1, this, BuffSourceList.AppliesOnHit);
                }

                // The delegate reads the room's enemy list each time it runs, so the rain follows
                // whichever enemies exist at that moment.
                ScriptFunction do_stuff = delegate(RunersTime timer, Object data)
                {
                    foreach (Enemy e1 in screen_source.current_room.enemies)
                    {
                        screen_source.TriggerPEMParticle(particle_trail, e1.MyPositionInPixels);
                    }
                    screen_source.PlaySEMSoundEffect(Vector2.Zero, s_fire, s_fire_volume, s_fire_cooldown);
                };
                // The script is added to the screen's objects, which leaves its timed steps to run
                // after Shoot has returned.
                Script shoot_script = new Script();
                shoot_script.AddFunction(do_stuff, 0.0f);
                shoot_script.AddFunction(do_stuff, 0.1f);
                shoot_script.AddFunction(do_stuff, 0.2f);
                shoot_script.AddFunction(do_stuff, 0.3f);
                shoot_script.AddFunction(do_stuff, 0.4f);
                shoot_script.AddFunction(do_stuff, 0.5f);
                shoot_script.AddFunction(do_stuff, 0.6f);
                shoot_script.AddFunction(do_stuff, 0.7f);
                shoot_script.AddFunction(do_stuff, 0.8f);
                shoot_script.AddFunction(do_stuff, 0.9f);
                shoot_script.AddFunction(do_stuff, 1.0f);
                shoot_script.AddFunction(do_stuff, 1.1f);
                shoot_script.AddFunction(do_stuff, 1.2f);
                shoot_script.AddFunction(do_stuff, 1.3f);
                shoot_script.AddFunction(do_stuff, 1.4f);
                shoot_script.AddFunction(do_stuff, 1.5f);
                shoot_script.AddFunction(do_stuff, 1.6f);
                shoot_script.AddFunction(do_stuff, 1.7f);
                shoot_script.AddFunction(do_stuff, 1.8f);
                screen_source.objects.Add(shoot_script);
                return GetCurrentGlobalCooldown();
            }
        }
    }
}
