/*
 * Overdrive spell that toggles its health-draining caster buff. Setup adds the buff once and
 * attaches the particle to it. When the spell is ready and past a 0.5 second internal lockout,
 * Shoot removes a buff with unique_object_id 343 from the owner, or applies the caster buffs and
 * plays the fire sound. It then returns the global cooldown.
 */
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_ROBOverdrive : Spell
    {
        float internal_gcd = 0.00f;
        public Spell_ROBOverdrive(Updatable owner, bool setup, int unique_id_override)
            : base(482, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "roboverdrive");
            s_fire_volume = 0.2f;

            particle_trail = screen_source.RegisterPEMParticle("particles/" + "xml/" + "roboverdrive");

            if (this.BuffsNotSetup())
            {
                this.applies_on_caster.Add(new Spell_ROBOverdrive_Buff(this));
            }

            this.applies_on_caster[0].SetParticle(particle_trail);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (internal_gcd > 0.00f)
            {
                internal_gcd -= (float)time.stepTime.TotalSeconds;
            }
        }

        public override float Shoot()
        {
            if (!ready || internal_gcd > 0.00f)
            {
                return 0.00f;
            }
            else
            {
                int existing = owner.buffs.FindIndex(b => b.unique_object_id == 343);
                if (existing >= 0)
                {
                    owner.RemoveBuff(existing);
                }
                else
                {
                    uber_Misc.ApplyBuffs(owner, this, Enums.BuffSourceList.AppliesToCaster);
                    screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                }
                internal_gcd = 0.5f;
                return this.GetCurrentGlobalCooldown();
            }
        }
    }

}
