/*
 * Enemy spell that throws three returning token bullets in quick succession. Shoot checks
 * readiness, then hands a Script three calls at 0, 0.2 and 0.4 seconds. Each call spawns one
 * bullet along the owner's rotation at that moment, with up to 0.2 radians of spread and 90% to
 * 120% speed. The global cooldown is returned at once, before the later bullets exist.
 */
using System;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Devil_Returner : Spell
    {
        public Spell_Devil_Returner(Updatable owner, bool setup, int unique_id_override) : base(509, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "chakram_sweep_throw");
            s_fire_volume = 0.08f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "chakram_sweep_hit");
            s_explode_volume = 0.10f;

            particle_trail = screen_source.RegisterPEMParticle("particles/" + "enemies/" + "impprime" + "/" + "returner_devils_trail", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/" + "enemies/" + "impprime" + "/" + "returner_devils_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(false))
            {
                return 0.00f;
            }

            SpellCastData scd = CreateSpellCastData();
            ScriptFunction f = delegate(RunersTime time, Object data)
            {
                // The owner is checked inside each call because the call runs later; if the owner
                // or its body is gone by then, that throw is skipped.
                if (owner != null && owner.body != null)
                {
                    Spell_Devil_Returner_TokenBullet b = new Spell_Devil_Returner_TokenBullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-0.2f,0.2f), -1, null);
                    b.base_bullet_speed *= Globals.RandomFloatBetween(0.9f, 1.2f);
                    b.FinalizeSetup();
                    bullets.Add(b);
                }
            };

            Script s = new Script();
            for (int i = 0; i < 3; ++i)
            {
                s.AddFunction(f, 0.2f * (float)i, null);
            }

            screen_source.objects.Add(s);

            return GetCurrentGlobalCooldown();
        }
    }

}
