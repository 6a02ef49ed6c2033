/*
 * Fires the hallway helix: a pair of bullets, one of each bullet class, launched together from a
 * given position and direction and sharing one SpellCastData. Shoot(Vector2, float) is the
 * overload that creates bullets. The parameterless Shoot only passes the readiness gate, plays the
 * fire sound at the owner and builds cast data that it discards. Both overloads gate on
 * CheckReadyAndApplybuffs and return GetCurrentGlobalCooldown when they pass, or 0 otherwise.
 * Update re-arms ready after the cooldown and advances or prunes the bullets list.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using Krypton;
using Krypton.Lights;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Challenge_Hallway_Helix_Spell : Spell
    {
        public Challenge_Hallway_Helix_Spell(Updatable owner, bool setup, int unique_id_override)
            : base(487, owner, setup, unique_id_override)
        {
            remove_me = false;
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/elemental_helix_shoot");
            s_fire_volume = .15f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/elemental_helix_explode");
            s_explode_volume = .1f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/elementalhelix_water_bolt");
            // Two trail effects are registered, the water bolt in particle_trail and the fire bolt
            // in particle_trail2.
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/elementalhelix_fire_bolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
        }
        
        public override void Update(RunersTime time)
        {
            // ready flips back to true only here, after has_time_expired reports the cooldown
            // spent.
            if (ready == false && UberLibrary.uber_Misc.has_time_expired(current_cooldown, fire_time, time) == true)
            {
                ready = true;
            }

            for (int i = 0; i < bullets.Count; i++)
            {
                if (bullets[i].remove_me == true)
                {
                    // RemoveAt then i-- so the element moved into slot i is still visited.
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
            //check readyness!
            if (CheckReadyAndApplybuffs() == false) return 0;

            // The sound is placed at the owner's body, so the owner needs a body when this
            // overload runs.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            CreateSpellCastData();

            return GetCurrentGlobalCooldown();
        }

        public float Shoot(Vector2 shootPosition, float direction)
        {
            //check readyness!
            if (CheckReadyAndApplybuffs() == false) return 0;

            // Created only after the gate passes, and shared by both bolts below.
            SpellCastData cast_data = CreateSpellCastData();

            //fire bullet
            Challenge_Hallway_Helix_Spell_Bullet bullet = new Challenge_Hallway_Helix_Spell_Bullet(this, direction, shootPosition, -1, cast_data);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            //fire bullet fire
            Challenge_Hallway_Helix_Spell_FireBullet bullet2 = new Challenge_Hallway_Helix_Spell_FireBullet(this, direction, shootPosition, -1, cast_data);
            bullet2.FinalizeSetup();
            bullets.Add(bullet2);

            return GetCurrentGlobalCooldown();
        }
    }
}
