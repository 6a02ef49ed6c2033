/*
 * Defines a spell that, when cast, schedules four explosion bullets at random points around the
 * caster. Shoot checks readiness, captures the caster's position and cast data, queues a Script of
 * four identical spawn calls, and adds it to the screen objects. It returns the global cooldown.
 */
using Microsoft.Xna.Framework;

using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Cataclysm : Spell
    {
        /// <summary>
        /// 346 is passed to the base Spell as this spell's id.
        /// </summary>
        public Spell_Ancient_Laboratory_Cataclysm(Updatable owner, bool setup, int unique_id_override)
            : base(346, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/cataclysm_explode");
            s_fire_volume = .2f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/cataclysm_explosion", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // Returns 0 without casting when CheckReadyAndApplybuffs fails.
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }

            // The position is captured once, so all four bullets center on where the caster stood
            // at cast time, even if it moves before the later spawns.
            Vector2 pos = owner.body.Position;
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction spawn_bullet = new ScriptFunction((RunersTime timer, object data) =>
            {
                // Each spawn picks its own random point in the ring between radius .1 and 3 around
                // that position. All four bullets share one cast_data.
                Vector2 spot = UberLibrary.uber_Misc.RandomPointInCircleNotInInnerCircle(pos, .1f, 3f);
                Spell_Ancient_Laboratory_Cataclysm_Bullet bullet = new Spell_Ancient_Laboratory_Cataclysm_Bullet(this, spot, -1, cast_data);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            });

            Script script = new Script();
            // The four spawns are added with second arguments 0, 0, .15 and .3.
            script.AddFunction(spawn_bullet, 0);
            script.AddFunction(spawn_bullet, 0);
            script.AddFunction(spawn_bullet, .15f);
            script.AddFunction(spawn_bullet, .3f);
            screen_source.objects.Add(script);

            return GetCurrentGlobalCooldown();
        }
    }
}
