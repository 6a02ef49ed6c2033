/*
 * Spawns volleys of firestorm bullets at random points in the current room. Shoot() spawns one
 * bullet per call, and Shoot(int) spawns a count chosen by the caller. Each volley builds a single
 * SpellCastData and wraps bullet creation in a ScriptFunction closure. It then hands
 * screen_source.objects a Script that runs the closure at staggered offsets. The bullets go into
 * the inherited bullets list, which Update advances and prunes on each call. Neither Shoot
 * overload consults ready, plays a sound or returns a cooldown.
 */
using Microsoft.Xna.Framework;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects
{
    internal class Challenge_Surprisiest_Assault_Firestorm_Spell : Spell
    {
        public Challenge_Surprisiest_Assault_Firestorm_Spell(Updatable owner, bool setup, int unique_id_override)
            : base(476, owner, setup, unique_id_override)
        {
            remove_me = false;
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/phoenix_rain_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/phoenix_rain_explode");
            s_explode_volume = .1f;
            s_explode_cooldown = 1;
            s_explode_pitch = -.75f;

            //particles
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/phoenix_rain_explode");
        }
        
        public override void Update(RunersTime time)
        {
            // Re-arms the spell once has_time_expired reports true for current_cooldown measured
            // from fire_time; this method only ever sets ready, never clears it.
            if (ready == false && UberLibrary.uber_Misc.has_time_expired(current_cooldown, fire_time, time) == true)
            {
                ready = true;
            }

            for (int i = 0; i < bullets.Count; i++)
            {
                if (bullets[i].remove_me == true)
                {
                    // Stepping i back after RemoveAt keeps the bullet that slides into slot i from
                    // being skipped; a flagged bullet is dropped without a last Update.
                    bullets.RemoveAt(i);
                    i--;
                }
                else
                {
                    bullets[i].Update(time);
                }
            }
        }

        public override float Shoot()
        {
            // One cast data is shared by every bullet the script later spawns, so all of them
            // carry what was captured at this moment.
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction timer = new ScriptFunction(delegate(RunersTime time, object data)
            {
                // The spawn point is picked each time the script runs the closure, not when Shoot
                // is called.
                Vector2 shoot_pos = screen_source.current_room.RandomPointInRoom();
                Challenge_Surprisiest_Assault_Firestorm_Bullet bullet = new Challenge_Surprisiest_Assault_Firestorm_Bullet(this, shoot_pos, -1, cast_data);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            });

            int numberOfBullets = 1;

            //script
            Script script = new Script();
            for (int i = 0; i < numberOfBullets; i++)
            {
                // Offsets grow by 0.15 per bullet; with one bullet the only call is at offset 0.
                script.AddFunction(timer, i * .15f);
            }
            screen_source.objects.Add(script);

            return 0;
        }

        public float Shoot(int explosion)
        {
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction timer = new ScriptFunction(delegate(RunersTime time, object data)
            {
                Vector2 shoot_pos = screen_source.current_room.RandomPointInRoom();
                Challenge_Surprisiest_Assault_Firestorm_Bullet bullet = new Challenge_Surprisiest_Assault_Firestorm_Bullet(this, shoot_pos, -1, cast_data);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            });

            // Example: explosion = 4 schedules calls at 0, 0.15, 0.30 and 0.45; zero or a negative
            // count leaves the script empty, though it is still added to objects.
            int numberOfBullets = explosion;

            //script
            Script script = new Script();
            for (int i = 0; i < numberOfBullets; i++)
            {
                script.AddFunction(timer, i * .15f);
            }
            screen_source.objects.Add(script);
            
            return 0;
        }
    }
}
