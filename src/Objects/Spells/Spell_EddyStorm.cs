/*
 * Fires Eddy Storm bursts in pairs of bullets. The number of pairs comes from component 1, and
 * they are spaced 0.03 apart within a single Script.
 */
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_EddyStorm : Spell
    {
        public Spell_EddyStorm(Updatable owner, bool setup, int unique_id_override)
            : base(129, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            this.s_fire_volume = .02f;
            this.s_fire_pitch = 1.0f;

            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            this.s_explode_volume = .05f;
            this.s_explode_pitch = -.5f;

            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            var cast_data = CreateSpellCastData();

            ScriptFunction action = (RunersTime timer, object data) =>
                {
                    if (owner != null && this.owner.body != null)
                    {
                        // Each step fires two bullets. Only the first one carries the captured
                        // cast data, and the second one gets null.
                        Spell_EddyStorm_Bullet b = new Spell_EddyStorm_Bullet(this, -1, cast_data);
                        b.FinalizeSetup();
                        bullets.Add(b);

                        b = new Spell_EddyStorm_Bullet(this, -1, null);
                        b.FinalizeSetup();
                        bullets.Add(b);
                    }
                };

            // The number of repetitions is component 1 halved and rounded. For example, 8 gives 4
            // steps at 0, .03, .06 and .09, which is 8 bullets. A result of 0 schedules nothing,
            // but the empty script is still added.
            int repetitions = UberLibrary.uber_Misc.Round(GetComponent(this, 1) / 2.0f);

            Script s = new Script();

            for (int i = 0; i < repetitions; i++)
                s.AddFunction(action, i  *.03f);

            screen_source.objects.Add(s);

            return GetCurrentGlobalCooldown();
        }
    }
}
