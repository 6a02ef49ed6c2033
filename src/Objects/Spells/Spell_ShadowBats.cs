/*
 * Releases a stream of shadow bat bullets from the owner. A ready cast schedules eleven spawns,
 * 0.1 apart from 0 to 1.0, through a Script on screen_source.objects. Each spawn reads the owner's
 * rotation at that moment, so turning during the burst sweeps the bats. Setup registers only trail
 * and explosion particles, no sounds.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Spell_ShadowBats : Spell
    {
        public Spell_ShadowBats(Updatable owner, bool setup, int unique_id_override)
            : base(499, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/batwitch/shadow_bats_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/batwitch/shadow_bats_explode");
        }

        public override float Shoot()
        {
            //check if we're ready to shoot and apply buffs to the numberOfBullets and bullet_speed variable
            if (CheckReadyAndApplybuffs() == false) return 0;

            ScriptFunction timer = new ScriptFunction(delegate(RunersTime time, object data)
            {
                // Checked per spawn because the owner can lose its body during the burst; such
                // spawns are simply skipped.
                if (owner != null && owner.body != null)
                {
                    // Uses the rotation at each tick, not at cast time; no cast data is passed.
                    Spell_ShadowBats_Bullet bullet = new Spell_ShadowBats_Bullet(this, owner.body.Rotation, -1, null);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);
                }
            });

            // Eleven explicit offsets, all running the same timer closure.
            Script script = new Script();
            script.AddFunction(timer, 0);
            script.AddFunction(timer, .1f);
            script.AddFunction(timer, .2f);
            script.AddFunction(timer, .3f);
            script.AddFunction(timer, .4f);
            script.AddFunction(timer, .5f);
            script.AddFunction(timer, .6f);
            script.AddFunction(timer, .7f);
            script.AddFunction(timer, .8f);
            script.AddFunction(timer, .9f);
            script.AddFunction(timer, 1f);
            screen_source.objects.Add(script);

            return GetCurrentGlobalCooldown();
        }
    }
}
