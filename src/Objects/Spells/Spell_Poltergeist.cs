/*
 * Spell that fires one poltergeist bullet along the owner's rotation after playing the fire sound
 * with no cooldown. Setup registers a big trail, a small trail, an explosion particle, and an
 * explode sound limited by a cooldown of 1.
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
    class Spell_Poltergeist : Spell
    {
        public Spell_Poltergeist(Updatable owner, bool setup, int unique_id_override) :
            base(297, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/poltergeist_shoot");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/poltergeist_explode");
            s_explode_volume = .08f;
            s_explode_cooldown = 1;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/poltergeist_trail_big");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/poltergeist_trail_small");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/poltergeist_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            // Uses the owner's rotation, a -1 id and null cast data; the bullet is finalized
            // before it is added to bullets.
            Spell_Poltergeist_Bullet new_bullet = new Spell_Poltergeist_Bullet(this, owner.body.Rotation, -1, null);
            new_bullet.FinalizeSetup();
            bullets.Add(new_bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
