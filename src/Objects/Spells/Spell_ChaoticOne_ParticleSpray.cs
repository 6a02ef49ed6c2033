/*
 * A spell that sprays randomly aimed bullets over time. Shoot builds a Script with one spawn time
 * every 0.04 from 0 up to 2, which is roughly 50 times. At each time, while the owner still has a
 * body, two ParticleSpray bullets are created and tracked. The method returns the global cooldown
 * at once, without waiting for the spray.
 */
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Spell_ChaoticOne_ParticleSpray : Spell
    {
        public Spell_ChaoticOne_ParticleSpray(Updatable owner, bool setup, int unique_id_override) : base(403, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/particle_spray_shoot");
            // A negative pitch lowers the sound; the shoot sound is pitched lower than the explode
            // sound.
            s_fire_volume = 0.03f;
            s_fire_pitch = -1.0f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/particle_spray_explode");
            s_explode_volume = 0.06f;
            s_explode_pitch = -0.5f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/particle_spray_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/particle_spray_explosion");
        }

        public override float Shoot()
        {
            ScriptFunction spawn_bullet = delegate(RunersTime time, object data)
            {
                // Checked at each timed call because the owner may die or lose its body before the
                // spray ends.
                if (owner != null && owner.body != null)
                {
                    Spell_ChaoticOne_ParticleSpray_Bullet temp = new Spell_ChaoticOne_ParticleSpray_Bullet(this, -1, null);
                    temp.FinalizeSetup();
                    bullets.Add(temp);
                    temp = new Spell_ChaoticOne_ParticleSpray_Bullet(this, -1, null);
                    temp.FinalizeSetup();
                    bullets.Add(temp);
                }
            };

            Script s = new Script(screen_source);
            // Float steps of 0.04 accumulate rounding, so whether a spawn lands exactly at 2 is
            // not guaranteed.
            for (float i = 0.0f; i <= 2; i += 0.04f)
            {
                s.AddFunction(spawn_bullet, i);
            }
            return GetCurrentGlobalCooldown();
        }
    }
}
