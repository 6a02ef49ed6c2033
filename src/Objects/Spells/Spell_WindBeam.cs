/*
 * Wind beam spell. Setup registers a small fire sound and a big explode sound at pitch 0.5, and
 * sets particle_trail2 rather than the main trail. Each Shoot that passes CheckReadyAndApplybuffs
 * spawns one finalized Spell_WindBeam_Bullet along the owner's body rotation and returns the
 * global cooldown, or 0 when refused.
 */
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using Krypton.Lights;
using Runers.Utilities;
using Runers.Objects.Buffs;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_WindBeam : Spell
    {
        public Spell_WindBeam(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.WindBeam, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/wind_beam_small");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/wind_beam_big");
            s_explode_volume = .11f;
            s_explode_pitch = .5f;

            // Only particle_trail2 is registered here; the primary trail and explosion particles
            // are not set.
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/wind_beam");
        }

        public override float Shoot()
        {
            // Refusal leaves bullets unchanged and returns 0.
            if (!CheckReadyAndApplybuffs()) { return 0; }

            Spell_WindBeam_Bullet bullet_temp = new Spell_WindBeam_Bullet(this, owner.body.Rotation, -1, null);
            bullet_temp.FinalizeSetup();
            bullets.Add(bullet_temp);

            return GetCurrentGlobalCooldown();
        }
    }
}
