/*
 * Casts four bullets spread evenly around the caster. Setup registers the fire and explosion
 * sounds and the trail and explosion particles. Shoot checks readiness, creates and finalizes each
 * bullet, plays the fire sound at the owner's position and returns the global cooldown.
 */
using UberLibrary;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Maniacal_Jester_Remote_Devils : Spell
    {
        public Spell_Maniacal_Jester_Remote_Devils(Updatable owner, bool setup, int unique_id_override)
            : base(351, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/remote_devils_shoot"); s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/remote_devils_explode"); s_explode_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/remote_devils_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/remote_devils_explode");
        }

        public override float Shoot()
        {
            // If the spell is not ready, nothing is cast and 0 is returned.
            if (CheckReadyAndApplybuffs(true) == false) return 0;
            int ball_volley = uber_Misc.Round(4);
            for (int volley_index = 0; volley_index < ball_volley; ++volley_index)
            {
                Spell_Maniacal_Jester_Remote_Devils_Bullet bt;
                // Bullet i gets angle i*360/ball_volley; with 4 balls that is 0, 90, 180 and 270
                // degrees, converted to radians.
                bt = new Spell_Maniacal_Jester_Remote_Devils_Bullet(this, MathHelper.ToRadians((float)volley_index * 360f / (float)ball_volley), -1, null);
                // Each bullet is finalized before it is added to bullets.
                bt.FinalizeSetup();
                bullets.Add(bt);
            }
            screen_source.PlaySEMSoundEffect(owner.body.Position,
        s_fire,
        s_fire_volume, 0);
            return GetCurrentGlobalCooldown();
        }
    }
}
