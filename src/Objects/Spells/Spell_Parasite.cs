/*
 * Spell that fires one parasite bullet from the owner's position and rotation, with its sounds and
 * particles registered on the spell in Setup. Shoot itself plays no fire sound.
 */
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Parasite : Spell
    {
        public Spell_Parasite(Updatable owner, bool setup, int unique_id_override) :
            base(141, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/parasite_shoot");
            s_fire_volume = .07f;
            // Sets a fire-sound cooldown of 1.
            s_fire_cooldown = 1;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;
            // The trail is drawn beneath objects.
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/parasite_trail", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/parasite_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }
            Spell_Parasite_Bullet new_bullet = new Spell_Parasite_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
            new_bullet.FinalizeSetup();
            bullets.Add(new_bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
