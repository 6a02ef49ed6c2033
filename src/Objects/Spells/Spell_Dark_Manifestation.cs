/*
 * Dark Manifestation casting. Setup registers shoot and explode sounds plus three particles: an
 * ethereal trail in particle_trail, an explosion, and a corporeal trail in particle_trail2. Shoot
 * fires one bullet along the owner's facing. It returns the global cooldown, or 0 when
 * CheckReadyAndApplybuffs fails.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;

using UberLibrary;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Dark_Manifestation : Spell
    {
        public int particle_trail_manifested;

        public Spell_Dark_Manifestation(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.DarkManifestation, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_manifestation_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_manifestation_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/dark_manifestation_ethereal");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/dark_manifestation_explosion");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/dark_manifestation_corporeal");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs()) { return 0; }

            // Null cast data and -1 as the id override are passed. The bullet is finalized before
            // it is added to bullets, the same order the other spells use.
            Spell_Dark_Manifestation_Bullet b = new Spell_Dark_Manifestation_Bullet(this, this.owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }
    }
}
