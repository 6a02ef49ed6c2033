/*
 * Dark Scythe casting. Setup registers the shoot and explode sounds, a trail particle drawn under
 * objects, and an explosion particle. Shoot fires a single scythe bullet along the owner's facing,
 * passing null cast data and -1 as the id override.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;

using UberLibrary;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_DarkScythe : Spell
    {
        public Spell_DarkScythe(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.DarkScythe, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_scythe_shoot");
            s_fire_volume = 0.06f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_scythe_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/dark_scythe_trail", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/dark_scythe_explode");
        }

        public override float Shoot()
        {
            // When CheckReadyAndApplybuffs fails, Shoot fires nothing and returns 0. Otherwise the
            // bullet is finalized before it joins bullets, and the global cooldown is returned.
            if (!CheckReadyAndApplybuffs()) { return 0; }

            Spell_DarkScythe_Bullet b = new Spell_DarkScythe_Bullet(this, this.owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }

    }
}
