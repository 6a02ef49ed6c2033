/*
 * Casts the shadow wraith's dark scythe: Setup registers its sounds and particles, and each ready
 * Shoot fires one scythe bullet along the owner's body rotation and returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_DarkScythe : Spell
    {
        public Spell_Shadow_Wraith_DarkScythe(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ShadowWraithDarkScythe, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_scythe_shoot");
            s_fire_volume = 0.06F;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_scythe_explode");
            s_explode_volume = 0.1F;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/dark_scythe_trail", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/dark_scythe_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            // Passes null cast data and -1 as the id override; when CheckReadyAndApplybuffs fails,
            // nothing fires and 0 is returned.
            Spell_Shadow_Wraith_DarkScythe_Bullet bullet = new Spell_Shadow_Wraith_DarkScythe_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
