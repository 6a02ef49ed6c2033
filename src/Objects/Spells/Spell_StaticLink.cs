/*
 * Static Link spell. After the base setup, Setup registers the sounds, an explode-sound cooldown
 * of 1, a trail particle and a link effect stored in particle_explosion2. Each Shoot that passes
 * the readiness check fires one Spell_StaticLink_Bullet along the owner's rotation.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_StaticLink : Spell
    {
        public Spell_StaticLink(Updatable owner, bool setup, int unique_id_override)
            : base(256, owner, setup, unique_id_override)
        {
            
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/static_link_shoot");
            s_fire_volume = .100f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/static_link_explode");
            s_explode_volume = .100f;
            s_explode_cooldown = 1;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/static_link_trail");
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/static_link_effect");
        }
        public override float Shoot()
        {
            // When the check fails, no bullet is created and 0 is returned.
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The bullet is finalized before it is tracked in the spell's bullets list.
            Spell_StaticLink_Bullet b = new Spell_StaticLink_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }
    }
}
