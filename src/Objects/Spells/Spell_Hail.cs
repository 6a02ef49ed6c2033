/*
 * Implements a spell that, when ready and not fizzled, fires one `Spell_Hail_Bullet` along the
 * owner's current body rotation and returns the global cooldown. `Setup` extends the base setup by
 * registering the firing and impact sounds, with their volumes, and the trail and explosion
 * particles that the bullet plays.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using ProjectMercury.Renderers;
using ProjectMercury;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using UberLibrary;
using Krypton;
using Runers.Objects.Buffs;
using FarseerPhysics.Common;

namespace Runers.Objects.Spells
{
    class Spell_Hail : Spell
    {
        public Spell_Hail(Updatable owner, bool setup, int unique_id_override) : 
            base(48, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/hail_shoot");
            s_fire_volume = 0.15f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/hail_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/hail_shoot");

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/hail_explode");
        }


        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The bullet gets null cast data; `FinalizeSetup` runs before the bullet joins
            // `bullets`, so it is complete before its first update.
            Spell_Hail_Bullet n = new Spell_Hail_Bullet(this, owner.body.Rotation, -1, null);
            n.FinalizeSetup();
            bullets.Add(n);

            // 0 is returned above on a failed cast; a successful cast returns the global cooldown,
            // which can be -1.
            return GetCurrentGlobalCooldown();
        }
    }
}
