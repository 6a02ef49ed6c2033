/*
 * Fires a liquid-fire projectile from the caster that leaves burning puddles behind it. Setup
 * registers the cast and hit sounds and the puddle particle, which is drawn beneath objects. Shoot
 * checks readiness, spawns and finalizes one bullet at the owner's position and rotation, then
 * plays the cast sound at the owner.
 */
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_LiquidFire : Spell
    {
        public Spell_LiquidFire(Updatable owner, bool setup, int unique_id_override) : base(317, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/liquid_fire_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/liquid_fire_explode");
            s_explode_volume = 0.1f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/liquid_fire", ParticleDepth.UnderObjects);
        }

        /// <summary>
        /// Returns 0 when not ready; otherwise it returns the global cooldown.
        /// </summary>
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            // Unlike most bullets, this one is given an explicit origin, here the owner's body
            // position.
            Spell_LiquidFire_Bullet bullet = new Spell_LiquidFire_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
