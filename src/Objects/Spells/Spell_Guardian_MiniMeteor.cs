/*
 * Mini-meteor spell using spell slot 372. Setup registers its sounds, limits the explode sound
 * with a cooldown of 1, and puts the shadow particle under objects. Shoot drops one meteor bullet
 * at a random room point and returns the global cooldown.
 */
using Microsoft.Xna.Framework;

using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_MiniMeteor : Spell
    {
        public Spell_Guardian_MiniMeteor(Updatable owner, bool setup, int unique_id_override)
            : base(372, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mini_meteor_shoot");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/mini_meteor_explode");
            s_explode_volume = .1f;
            s_explode_cooldown = 1;
            particle_trail2 = screen_source.RegisterPEMParticle("particles/enemies/earthboss3/mini_meteor_shadow", ScreenSystem.ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/earthboss3/mini_meteor_explosion");
        }
        public override float Shoot()
        {
            // When the check fails, 0 is returned and nothing is spawned.
            if (!CheckReadyAndApplybuffs(false))
                return 0;

            

            Vector2 pos;
            pos = screen_source.current_room.RandomPointInRoom();

            // A result of exactly Vector2.Zero is taken as no usable point, and the cast is
            // skipped without a cooldown.
            if (pos == Vector2.Zero)
                return 0;

            Spell_Guardian_MiniMeteor_Bullet bullet = new Spell_Guardian_MiniMeteor_Bullet(this, pos, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
