/*
 * Metal Chakram Sweep spell, data index 492. It loads its sounds, particle and texture in Setup. A
 * cast queues a script that throws 10 chakram bullets 0.2 s apart, from 0 to 1.8 s. Each bullet
 * aims along the caster's facing at the moment it is thrown, with a little random spread and
 * random speed.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Metal_Chakram_Sweep : Spell
    {

        public Spell_Metal_Chakram_Sweep(Updatable owner, bool setup, int unique_id_override)
            : base(492, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/chakram_sweep_sword");
            s_fire_volume = 0.06f;

            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/chakram_sweep_throw");
            s_fire2_volume = 0.08f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/chakram_sweep_hit");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/metalboss/big_gear_explode");

            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/metalboss/chakram_gear");
        }

        public override float Shoot()
        {
            // This readiness check passes false, unlike the plain call in the other spells.
            if (!CheckReadyAndApplybuffs(false))
                return 0f;

            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction script_function = new ScriptFunction(delegate(RunersTime time, object data)
            {
                // The throws are delayed by up to 1.8 s, so the caster or its body may be gone by
                // then. In that case the throw is skipped.
                if (owner != null && owner.body != null)
                {
                    float spread = 0.1f;
                    // The spread is ±0.1 rad around the caster's current rotation.
                    Spell_Metal_Chakram_Sweep_Bullet bullet = new Spell_Metal_Chakram_Sweep_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-spread, spread), -1, null);
                    // The speed is scaled by 0.9 to 1.2 before FinalizeSetup, so the adjusted
                    // value is set before setup completes.
                    bullet.base_bullet_speed *= Globals.RandomFloatBetween(0.9f, 1.2f);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);
                }
            });
            Script burst_script = new Script();
            for (int i = 0; i < 10; i++)
            {
                burst_script.AddFunction(script_function, 0.2f * i, null, false);
            }
            screen_source.objects.Add(burst_script);

            return GetCurrentGlobalCooldown();
        }
    }
}
