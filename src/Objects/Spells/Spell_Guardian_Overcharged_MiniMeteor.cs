/*
 * Guardian spell that, when ready, drops one mini-meteor bullet on a random point in the caster's
 * current room. Setup registers its sounds and particles. Shoot returns the global cooldown to
 * apply, or 0 when nothing fired.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_Overcharged_MiniMeteor : Spell
    {
        /// <summary>
        /// Passes spell table id 373 to the base class, which also receives the owner, the setup
        /// flag and the id override.
        /// </summary>
        public Spell_Guardian_Overcharged_MiniMeteor(Updatable owner, bool setup, int unique_id_override) : base(373, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mini_meteor_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/mini_meteor_explode");
            s_explode_volume = 0.1f;
            s_explode_cooldown = 1;
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/mini_meteor_shadow", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/mini_meteor_explosion");
        }

        public override float Shoot()
        {
            // Returns 0 without firing if the spell is not ready.
            if (!CheckReadyAndApplybuffs(false)) return 0f;

            Vector2 target = screen_source.current_room.RandomPointInRoom();
            // A Vector2.Zero result is treated as "no point found", so no bullet is made and no
            // global cooldown is charged.
            if (target == Vector2.Zero) return 0f;

            Spell_Guardian_Overcharged_MiniMeteor_Bullet bullet = new Spell_Guardian_Overcharged_MiniMeteor_Bullet(this, target, -1, null);
            // The bullet is finalized before it is added to the spell's bullet list.
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
