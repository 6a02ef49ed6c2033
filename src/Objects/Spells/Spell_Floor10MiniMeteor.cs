using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    //used by colossus in Floor10
    //This spell is meant to be used by an entity - owner plus shoot position in the shoot function

    internal class Spell_Floor10MiniMeteor : Spell
    {
        /// <summary>
        /// Keeps the spell when the owner or bullets are gone, so a falling meteor can still
        /// finish.
        /// </summary>
        public Spell_Floor10MiniMeteor(Updatable owner, bool setup, int unique_id_override)
            : base(458, owner, setup, unique_id_override)
        {
            remove_if_no_bullets_or_owner = false;
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mini_meteor_shoot");
            s_fire_volume = .06f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/mini_meteor_explode");
            s_explode_volume = .06f;
            s_explode_cooldown = 1;

            //particles
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/mini_meteor_shadow", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/earthboss3/mini_meteor_explosion");
        }

        /// <summary>
        /// Shoots at a caller-given position, not at the owner's position or facing.
        /// </summary>
        public float Shoot(Vector2 position)
        {
            //check if we're ready to shoot and apply buffs to the numberOfBullets and bullet_speed variable
            if (!CheckReadyAndApplybuffs(false)) return 0;

            // The meteor's shadow trail is drawn under objects, as registered in Setup.
            Spell_Floor10MiniMeteor_Bullet bullet = new Spell_Floor10MiniMeteor_Bullet(this, position, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
