/*
 * When the spell is ready, each cast fires one ChainBurst bullet along the owner's facing and
 * returns the global cooldown. Setup registers the explosion sound and particle that the bullet
 * uses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_ChainBurst : Spell
    {
        public Spell_ChainBurst(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ChainBurst, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/chain_burst");
            s_explode_volume = .1f;

            // The explosion particle is registered at the UnderObjects depth, so it renders
            // beneath game objects.
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/chain_burst", ParticleDepth.UnderObjects);
        }

        public override float Shoot() //Use the spell
        {
            // A cast that fails the readiness check returns 0 and creates no bullet.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_ChainBurst_Bullet bullet_source = new Spell_ChainBurst_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup runs before the bullet is stored in the spell's bullets list.
            bullet_source.FinalizeSetup();
            bullets.Add(bullet_source);

            return GetCurrentGlobalCooldown();
        }
    }
}
