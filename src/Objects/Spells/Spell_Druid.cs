/*
 * Druid spell that toggles its caster buff on and off. Setup registers the sound and particle and
 * adds the buff once. Shoot either removes an existing buff with unique_object_id 0, or applies
 * the caster buffs and plays the sound. Either way it starts a 0.5 second internal lockout that
 * Update counts down each step.
 */
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Druid : Spell
    {
        float internal_gcd = 0.00f;
        public Spell_Druid(Updatable owner, bool setup, int unique_id_override)
            : base(0, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "druid_buff");
            s_fire_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/" + "xml/" + "druid_buff");

            if (this.BuffsNotSetup())
            {
                this.applies_on_caster.Add(new Spell_Druid_Buff(this));
            }

            // This runs on every Setup, so the particle is attached even when the buffs were
            // already set up.
            this.applies_on_caster[0].SetParticle(particle_trail);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (internal_gcd > 0.00f)
            {
                // The lockout may end slightly below zero; Shoot only checks that it is not above
                // zero.
                internal_gcd -= (float)time.stepTime.TotalSeconds;
            }
        }

        public override float Shoot()
        {
            // A blocked press returns 0 and leaves the lockout and buffs unchanged.
            if (!ready || internal_gcd > 0.00f)
            {
                return 0.00f;
            }
            else
            {
                int existing = owner.buffs.FindIndex(b => b.unique_object_id == 0);
                if (existing >= 0)
                {
                    owner.RemoveBuff(existing);
                }
                else
                {
                    uber_Misc.ApplyBuffs(owner, this, Enums.BuffSourceList.AppliesToCaster);
                    screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                }
                // The lockout is set on both paths, so a second press within 0.5 seconds cannot
                // undo the first.
                internal_gcd = 0.5f;
                return this.GetCurrentGlobalCooldown();
            }
        }
    }

}
