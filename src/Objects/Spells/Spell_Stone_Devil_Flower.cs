/*
 * Fires four flower bullets at once in a fixed cross at 0, 90, 180 and 270 degrees, converted to
 * radians, so the spread ignores which way the owner faces. Shoot returns 0 when
 * CheckReadyAndApplybuffs fails and the global cooldown otherwise.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Stone_Devil_Flower : Spell
    {
        public Spell_Stone_Devil_Flower(Updatable owner, bool setup, int unique_id_override)
            : base(479, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            // The explode sound shares its asset path with the magic missile sound, so its pitch
            // is lowered by 0.5.
            s_explode_pitch = -0.5f;
            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/yggdrasil/stone_devils_flower_trail", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/yggdrasil/stone_devils_flower_explode");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            for (int i = 0; i < 4; i++)
            {
                // For example, i = 1 gives ToRadians(90), about 1.571.
                Spell_Stone_Devil_Flower_Bullet flower = new Spell_Stone_Devil_Flower_Bullet(this, MathHelper.ToRadians(90f * (float)i), -1, null);
                flower.FinalizeSetup();
                bullets.Add(flower);
            }
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            return GetCurrentGlobalCooldown();
        }
    }
}
