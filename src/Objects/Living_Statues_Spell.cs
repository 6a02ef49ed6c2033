/*
 * Lets a caller fire statue bullets from any chosen position toward the local player, using the
 * same sound and particle paths as the surprise-assault spell. Only Shoot(Vector2) creates
 * bullets; the parameterless override just returns 0. Bullets live in the inherited bullets list,
 * which Update advances and prunes. Update also re-arms ready after the cooldown.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects
{
    internal class Living_Statues_Spell : Spell
    {
        public Living_Statues_Spell(Updatable owner, bool setup, int unique_id_override)
            : base(426, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/agony_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/agony_explode");
            s_explode_volume = .1f;

            //particles
            particle_explosion = screen_source.RegisterPEMParticle("particles/non_spell_xml/surprise_assault_explode");
            particle_trail = screen_source.RegisterPEMParticle("particles/non_spell_xml/surprise_assault_shoot");
        }

        public override void Update(RunersTime time)
        {
            // Re-arms once has_time_expired reports the cooldown over; nothing here resets ready.
            if (ready == false && UberLibrary.uber_Misc.has_time_expired(current_cooldown, fire_time, time) == true)
            {
                ready = true;
            }

            for (int i = 0; i < bullets.Count; i++)
            {
                if (bullets[i].remove_me == true)
                {
                    // Stepping back keeps the shifted bullet from being skipped.
                    bullets.RemoveAt(i);
                    i--;
                }
                else
                {
                    bullets[i].Update(time);
                }
            }
        }

        public float Shoot(Vector2 shootPos)
        {
            // Aim jitter is a radius of 2 around the player, tighter than the 5 used by the
            // assault spells; no readiness check is made, so every call fires.
            float rads = UberLibrary.uber_Misc.GetRadiansBetweenPoints(shootPos, UberLibrary.uber_Misc.RandomPointInCircle(RoomController.MyPlayer().body.Position, 2f));
            
            Living_Statues_Spell_Bullet bullet = new Living_Statues_Spell_Bullet(this, rads, shootPos, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return 0;
        }

        public override float Shoot()
        {
            // Fires nothing; bullets only come from the positioned overload.
            return 0;
        }
    }
}
