/*
 * Spawns one Spell_IceStorm_Bullet per cast in a random direction, using the ice storm sound and
 * particles that Setup registers with the screen.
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
    class Spell_Phoenix_IceStorm : Spell
    {
        public Spell_Phoenix_IceStorm(Updatable owner, bool setup, int unique_id_override = -1)
            : base(510, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/ice_storm");
            s_fire_volume = 0.07f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/ice_storm_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/ice_storm_explode");
        }

        public override float Shoot()
        {
            // If the spell is not ready, Shoot returns 0 and creates no bullet.
            if (CheckReadyAndApplybuffs() == false) return 0;

            // The direction is drawn at random over the full circle, not taken from the owner's
            // facing, so repeated casts scatter bullets all around the caster.
            Spell_IceStorm_Bullet bullet = new Spell_IceStorm_Bullet(this, Globals.RandomFloat(MathHelper.TwoPi), -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
