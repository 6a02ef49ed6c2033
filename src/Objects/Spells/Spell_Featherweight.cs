/*
 * Self-targeted spell with no projectile. Setup registers its sound and particle and, when
 * BuffsNotSetup allows, queues a cooldown buff and a density debuff for the caster. Shooting
 * checks readiness and applies those caster buffs, then plays the effect at the owner and returns
 * the global cooldown.
 */
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework;
using Krypton.Lights;
using Krypton;

using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Featherweight : Spell
    {
        public Spell_Featherweight(Updatable owner, bool setup, int unique_id_override)
            : base(126, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/featherweight_shoot");
            s_fire_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/featherweight_shoot");

            // The caster list is filled only when this check passes, so calling Setup again does
            // not add the two buffs a second time.
            if (BuffsNotSetup())
                {
                    applies_on_caster.Add(new Spell_Featherweight_CD_Buff(this));
                    applies_on_caster.Add(new Spell_Featherweight_Density_Debuff(this));
                }
        }

        public override float Shoot()
        {
            // A return of 0 means nothing was cast.
            if (!CheckReadyAndApplybuffs(true)) return 0;
            
            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
