/*
 * Air wave spell. Setup registers its fire and impact sounds and its trail and explosion
 * particles. Each Shoot that passes CheckReadyAndApplybuffs spawns one Spell_AirWave_Bullet aimed
 * along the owner's body rotation. Shoot returns 0 when the cast is refused and the current global
 * cooldown when a bullet is fired, so a caller can tell the two cases apart.
 */
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_AirWave : Spell
    {
        public Spell_AirWave(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.AirWave, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            // These assignments run after base.Setup, so the values set here replace anything the
            // base assigned to the same fields.
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = .07f;
            s_fire_pitch = 1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs()) { return 0; }

            Spell_AirWave_Bullet bullet_temp = new Spell_AirWave_Bullet(this, owner.body.Rotation, -1, null);
            // Finalized before it is stored, so any setup left for FinalizeSetup is done by the
            // time the bullets list holds it.
            bullet_temp.FinalizeSetup();
            bullets.Add(bullet_temp);

            return GetCurrentGlobalCooldown();
        }
    }
}
