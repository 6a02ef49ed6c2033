/*
 * White lightning spell. Setup registers the shared air wave fire sound, a spark sound and a trail
 * particle. Each Shoot that passes CheckReadyAndApplybuffs spawns one finalized
 * Spell_WhiteLightning_Bullet along the owner's body rotation and tracks it in bullets. Shoot
 * returns the global cooldown, or 0 when refused.
 */
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_WhiteLightning : Spell
    {
        public Spell_WhiteLightning(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.WhiteLightning, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = .07f;
            s_fire_pitch = 1f;
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_explode_volume = .1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/white_lightning_trail");
        }

        public override float Shoot()
        {
            // A refused cast spawns nothing and returns 0.
            if (!CheckReadyAndApplybuffs()) { return 0; }

            Spell_WhiteLightning_Bullet bullet_temp = new Spell_WhiteLightning_Bullet(this, owner.body.Rotation, -1, null);
            bullet_temp.FinalizeSetup();
            bullets.Add(bullet_temp);

            return GetCurrentGlobalCooldown();
        }
    }
}
