/*
 * A burst spell: once ready, it plays the sound and schedules 25 IceStorm bullets 0.02 s apart
 * through a Script added to the screen. All shots share one SpellCastData taken at cast time, but
 * each shot reads the caster's rotation when it actually fires, so the stream follows the caster's
 * turning.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

using Runers.Framework;
using Runers.Utilities;
using Runers.Objects.Buffs;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_IceStorm : Spell
    {
        public Spell_AirBoss2_IceStorm(Updatable owner, bool setup, int unique_id_override) :
            base(440, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //Load sfx
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/ice_storm");
            s_fire_volume = 0.07f;

            //Load particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/ice_storm_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/ice_storm_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;


            //Play FX sound
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            //Protect params
            SpellCastData spell_cast_data = CreateSpellCastData();

            ScriptFunction f_shotgun = new ScriptFunction((time, data) =>
            {
                // The function runs after Shoot has returned, so the owner or its body may be gone
                // by then. In that case the shot is skipped.
                if (owner != null && owner.body != null)
                {
                    Spell_AirBoss2_IceStorm_Bullet proj = new Spell_AirBoss2_IceStorm_Bullet
                        (this, owner.body.Rotation, -1, spell_cast_data);
                    proj.FinalizeSetup();
                    bullets.Add(proj);

                }
                return;
            });
            
            // Delays are i × 0.02 s, so the burst runs from 0 to 0.48 s.
            int shotgun_blasts = 25;
            Script shotgun_script = new Script();
            for (int i = 0; i < shotgun_blasts; i++)
            {
                shotgun_script.AddFunction(f_shotgun, (i * 0.02f));

                
            }
            screen_source.objects.Add(shotgun_script);

            return GetCurrentGlobalCooldown();
        }

    }
}
