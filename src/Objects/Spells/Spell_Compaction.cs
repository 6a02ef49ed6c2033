/*
 * Casts Compaction. Its effect is a caster buff, registered once in Setup and applied through
 * CheckReadyAndApplybuffs. Shoot itself only plays a particle and a sound.
 */
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Compaction : Spell
    {
        public Spell_Compaction(Updatable owner, bool setup, int unique_id_override)
            : base(76, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/compaction_shoot");
            this.s_fire_volume = .10f;

            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/compaction_shoot");

            // The guard keeps the caster buff from being added again if Setup runs more than once.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_Compaction_Buff(this));
            }
        }

        public override float Shoot()
        {
            // The buffs are applied inside this check, so a ready cast has already taken effect
            // before the effects play.
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            
            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(owner.body.Position, this.s_fire, this.s_fire_volume, this.s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
