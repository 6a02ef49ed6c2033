/*
 * A spell that, once ready, fires one cosmic star bullet along the owner's facing and returns the
 * global cooldown. Setup loads the star texture, sounds and particles that the bullet uses.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_CosmicStar : Spell
    {
        public Spell_CosmicStar(Updatable owner, bool setup, int unique_id_override)
            : base(234, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/cosmic_star_shoot");
            s_fire_volume = 0.1f;
            // A fire-sound cooldown of 1 limits how often the shot sound plays.
            s_fire_cooldown = 1;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/cosmic_star_explode");
            s_explode_volume = 0.04f;
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/cosmic_star");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/cosmic_star_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/cosmic_star_explode");
        }

        public override float Shoot()
        {
            // Returns 0 without firing when the spell is not ready.
            if (!CheckReadyAndApplybuffs(true)) { return 0; }
            // The bullet uses the owner's body rotation as its direction in radians.
            Spell_CosmicStar_Bullet newB = new Spell_CosmicStar_Bullet(this, owner.body.Rotation, -1, null);

            newB.FinalizeSetup();
            bullets.Add(newB);
            return GetCurrentGlobalCooldown();
        }
    }
}
