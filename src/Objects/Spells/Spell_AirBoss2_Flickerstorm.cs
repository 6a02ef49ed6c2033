/*
 * Boss spell 444 in which the caster flickers between its own spot and a target spot while bullets
 * pour out. Shoot checks readiness, marks both spots with a 4-second charge particle, and
 * schedules a script: StartStorm runs at 2 seconds, and from 2 to 4 seconds the owner teleports to
 * the target every 0.1 seconds and back 0.05 seconds later. StartStorm schedules a second script
 * that emits 90 volleys of six bullets over 2 seconds.
 */
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_Flickerstorm : Spell
    {
       
        public Spell_AirBoss2_Flickerstorm(Updatable owner, bool setup, int unique_id_override)
            : base(444, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = .02f;
            s_fire_pitch = 1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .05f;
            s_explode_pitch = -.5f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/enemies/airboss2/flicker_charge");

        }

        public override float Shoot()
        {
            // If the spell is not ready, nothing is scheduled and 0 is returned instead of the
            // cooldown.
            if (!CheckReadyAndApplybuffs(true)) return 0f;
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire2, s_explode_volume, 0);
            Vector2 pos = GetInstantCastPosition(100);
            // The origin is captured at cast time, so the return teleports go to where the owner
            // stood when casting, not to where it is later.
            Vector2 orig_pos = new Vector2(owner.body.Position.X, owner.body.Position.Y);
            // Body positions are in physics units, and ToDisplayUnits converts them to pixels for
            // the particle system.
            TimedEmitter.Emit(screen_source, particle_placer_puddle, 4f, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(orig_pos), 1f);
            TimedEmitter.Emit(screen_source, particle_placer_puddle, 4f, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(pos), 1f);
            Script particle_script = new Script();

            particle_script.AddFunction(StartStorm, 2f, null, false);
            // Each step schedules a pair of jumps: to pos at 2+time and back to orig_pos at
            // 2+time+0.05. For example, time 0.5 gives 2.5 seconds and 2.55 seconds.
            for(float time = 0;time<2f;time+=.1f)
            {
                particle_script.AddFunction(TeleportTarget, 2f + time, pos, false);
                particle_script.AddFunction(TeleportOrigin, 2f + time + .05f, orig_pos, false);
            }
            screen_source.objects.Add(particle_script);
            return GetCurrentGlobalCooldown();
        }

        public void TeleportTarget(Runers.Utilities.RunersTime time,object data)
        {
            // data is the boxed Vector2 passed when the function was scheduled. Teleports are
            // skipped once the owner or its body is gone.
            if (owner != null && owner.body != null)
            {
                owner.body.Position = (Vector2)data;
                screen_source.TriggerPEMParticle(particle_trail2, owner.MyPositionInPixels);
            }
        }

        public void TeleportOrigin(Runers.Utilities.RunersTime time,object data)
        {
            if (owner != null && owner.body != null)
            {
                owner.body.Position = (Vector2)data;
                screen_source.TriggerPEMParticle(particle_trail2, owner.MyPositionInPixels);
            }
        }

        void StartStorm(Runers.Utilities.RunersTime time,object data)
        {
            // One cast data object is shared by every bullet in the storm.
            SpellCastData cast_data = CreateSpellCastData();
            ScriptFunction function = new ScriptFunction(delegate(RunersTime timer,object dataa) {
                if (owner!=null&&owner.body != null )
                {
                    // Each volley creates six bullets, finalizes each, and adds it to the spell's
                    // bullet list. Volleys are skipped once the owner or its body is gone.
                    for(int i = 0;i<6;i++)
                    {
                        Spell_AirBoss2_Flickerstorm_Bullet bullet = new Spell_AirBoss2_Flickerstorm_Bullet(this,-1,cast_data);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                    }
                }
            });

            // 90 volleys spaced 2/90 ≈ 0.022 seconds apart give up to 540 bullets over 2 seconds.
            // Volley 45 runs 1 second after StartStorm, which is 3 seconds after Shoot.
            int repeats = 90;

            Script script = new Script();
            for(int i = 0;i<repeats;i++)
            {
                script.AddFunction(function, i * (2f / repeats), null, false);
            }
                
            screen_source.objects.Add(script);
        }
    }
}
