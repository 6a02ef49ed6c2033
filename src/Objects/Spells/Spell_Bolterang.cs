/*
 * Defines a spell that, when ready, fires one bolterang bullet along the owner's body rotation and
 * returns the global cooldown. Setup registers the fire and explode sounds and the explosion
 * particle, and loads two textures onto the spell.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Bolterang : Spell
    {
        public Spell_Bolterang(Updatable owner, bool setup, int unique_id_override)
            :base(81, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_pitch = 1f;
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/bolterang");

            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/bolterang");
            texture2 = screen_source.ScreenManager.Content.Load<Texture2D>("particles/graphics/lightning");
        }

        public override float Shoot()
        {
            // Returns 0 when the readiness check fails, so no bullet is created and no cooldown is
            // reported.
            if (!CheckReadyAndApplybuffs(true)) { return 0; }

            var temp_bullet = new Spell_Bolterang_Bullet(this, owner.body.Rotation, -1, null);
            // The bullet is finalized before it joins the bullets list, so only fully set up
            // bullets are tracked.
            temp_bullet.FinalizeSetup();
            bullets.Add(temp_bullet);


            // The returned cooldown is what the caller receives for a successful cast.
            return GetCurrentGlobalCooldown();
        }
    }
}
