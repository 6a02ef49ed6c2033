/*
 * Fires a delayed magma laser. Shoot(origin, destination) shows a puddle warning particle at the
 * origin for 2 seconds, and after the same 2 seconds it spawns a bullet there, aimed from origin
 * toward destination. The parameterless Shoot fires from the owner's current position toward the
 * world point Vector2.Zero and returns 0 without consulting readiness.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;
using FarseerPhysics;
using UberLibrary;
using Runers.Framework;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_MagmaLazer : Spell
    {
        public Spell_FinalBoss_MagmaLazer(Updatable owner, bool setup, int unique_id_override) : base(461, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magma_lazer");
            s_fire_volume = 0.1f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/magma_lazer");
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/enemies/finalboss/magma_lazer");

            
        }

        public override float Shoot()
        {
            Shoot(origin: owner.body.Position, destination: Vector2.Zero);
            return 0f;
        }

        public void Shoot(Vector2 origin, Vector2 destination)
        {
            ScriptFunction func = new ScriptFunction(delegate (RunersTime time, object data)
            {
                // The owner may die or be flagged for removal during the 2 second delay; then no
                // bullet spawns, though the warning particle still plays.
                if (owner != null && owner.body != null && !owner.remove_me)
                {
                    Spell_FinalBoss_MagmaLazer_Bullet bullet = new Spell_FinalBoss_MagmaLazer_Bullet(this, origin, uber_Misc.GetRadiansBetweenPoints(origin, destination), -1, null);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);
                }

            }
            );

            Script.CallIn(screen_source, 2f, func, null);
            // The warning uses display units because particles are placed in pixels while origin
            // is in physics units.
            TimedEmitter.Emit(screen_source, particle_placer_puddle, 2f, ConvertUnits.ToDisplayUnits(origin), 1f);
        }
    }
}
