/*
 * A spell that fires one Electrified Earth Ball bullet along the owner's current rotation, but
 * only after CheckReadyAndApplybuffs succeeds. It returns 0 when the cast is refused and the
 * global cooldown otherwise.
 */
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_ElectrifiedEarthBall : Spell
    {
        public Spell_Guardian_ElectrifiedEarthBall(Updatable owner, bool setup, int unique_id_override) : base(367, owner, setup, unique_id_override)
        {
            
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/electrified_earth_ball_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/electrified_earth_ball_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/electrified_earth_ball_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/electrified_earth_ball_explode");
        }

        public override float Shoot()
        {
            // When this check fails, no bullet is made and no cooldown is returned.
            if (!CheckReadyAndApplybuffs(true)) return 0.0f;

            // The aim is the owner's body rotation, with no target lookup.
            Spell_Guardian_ElectrifiedEarthBall_Bullet temp = new Spell_Guardian_ElectrifiedEarthBall_Bullet(this, owner.body.Rotation, -1, null);
            temp.FinalizeSetup();
            bullets.Add(temp);
            return GetCurrentGlobalCooldown();
        }
    }
}
