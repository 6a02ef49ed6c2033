/*
 * Spell that fires four bullets in a cross around the owner's facing, each turned a further 90
 * degrees. The cooldown comes from component 0 scaled by the owner's cooldown factor.
 */
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Mighty_Cross : Spell
    {
        public Spell_Mighty_Cross(Updatable owner, bool setup, int unique_id_override) :
            base(71, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mighty_cross_shoot");
            s_fire_volume = .2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/mighty_cross_explode");
            s_explode_volume = .2f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mighty_cross");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/mighty_cross_explode");
        }

        public override float GetCurrentCooldown()
        {
            // Without an owner the factor is 1.
            return GetComponent(this, 0) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            for (int i = 0; i < 4; i++)
            {
                // The constructor's direction of 0 is replaced before FinalizeSetup; e.g. rotation
                // 0.3 rad gives directions at 0.3, 0.3+π/2, 0.3+π and 0.3+3π/2.
                Spell_Mighty_Cross_Bullet new_bullet = new Spell_Mighty_Cross_Bullet(this, 0, -1, null);
                new_bullet.direction = uber_Misc.GetDirectionVectorFromRadians(owner.body.Rotation + MathHelper.ToRadians(90 * i));
                new_bullet.FinalizeSetup();
                bullets.Add(new_bullet);
            }

            return GetCurrentGlobalCooldown();
        }
    }
}
