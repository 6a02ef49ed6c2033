/*
 * Fires four Spell_OutwardsDevils_Bullet objects at evenly spaced angles around the caster in a
 * single cast. Setup registers the fire and explosion sounds and the trail and explosion particles
 * with the screen, so it must run before Shoot.
 */
using Steamworks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Runers.Framework;
 
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_OutwardsDevils : Spell
    {
        public Spell_OutwardsDevils (Updatable owner, bool setup, int unique_id_override = -1) : base(505, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_fire_volume = 0.10f;
            // The explosion reuses the same sound asset as firing, at the same volume but with its
            // pitch lowered by 0.5.
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_explode_volume = 0.10f;
            s_explode_pitch = -0.50f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/impprime/outwards_trail", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/impprime/outwards_explode");
        }

        public override float Shoot()
        {
            // If the spell is not ready, Shoot returns 0 and spawns nothing. Otherwise it returns
            // the global cooldown.
            if (CheckReadyAndApplybuffs() == false) return 0;


            int number_of_bullets = 4;
            for (int i = 0; i < number_of_bullets; ++i)
            {
                // The angle is (360 / 4) * i degrees, so i = 0..3 gives 0, 90, 180 and 270
                // degrees, converted to radians for the bullet.
                Spell_OutwardsDevils_Bullet bullet = new Spell_OutwardsDevils_Bullet(this, MathHelper.ToRadians((360 / number_of_bullets) * i), -1, null);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
            // One fire sound plays for the whole burst, after all four bullets exist.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);
            return GetCurrentGlobalCooldown();
        }
    }
}
