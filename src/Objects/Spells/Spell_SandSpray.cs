/*
 * Implements a spell that registers its fire sound and spray particle at setup. Each successful
 * cast fires one sand spray bullet along the owner's facing. Shoot returns the global cooldown
 * when a bullet went out and 0 otherwise.
 */
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using UberLibrary;
using FarseerPhysics.Common;
using System.Windows;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_SandSpray : Spell
    {
        public Spell_SandSpray(Updatable owner, bool setup, int unique_id_override)
            : base(248, owner, setup, unique_id_override)
	    {

	    }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/flash_chill");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/sand_spray");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true))
            {
                // The bullet is finalized before it is tracked in the spell's bullets list.
                Spell_SandSpray_Bullet spell = new Spell_SandSpray_Bullet(this, owner.body.Rotation, -1, null);
                spell.FinalizeSetup();
                bullets.Add(spell);
                return GetCurrentGlobalCooldown();
            }
            return 0;
        }
    }
}
