/*
 * Trait spell that the Earthborn buff fires when it debuffs an enemy. Setup registers its sounds
 * and particles, with a fire sound cooldown of 1. Shoot spawns one bullet heading at 120 degrees
 * without any readiness check and returns 0, so the buff's own interval is the only limit on how
 * often it fires.
 */
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Trait_Earthborn_Spell : Spell
    {
        public Trait_Earthborn_Spell(Updatable owner, bool setup, int unique_id_override)
            : base(414, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "earthborn_shoot");
            s_fire_volume = 0.07f;
            s_fire_cooldown = 1;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "earthborn_explode");
            s_explode_volume = 0.09f;

            particle_trail = screen_source.RegisterPEMParticle("particles/" + "xml/" + "earthborn_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/" + "xml/" + "earthborn_explosion");
        }

        public override float Shoot()
        {
            Trait_Earthborn_Spell_Bullet b = new Trait_Earthborn_Spell_Bullet(this, MathHelper.ToRadians(120), -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            return 0.00f;
        }
    }
}
