/*
 * Implements a charged Solar Charge cast. Shoot plays a charge sound and queues a Script that, two
 * seconds later, fires four bullets in a cross around the owner's facing. Setup registers the
 * sounds and the charge particle and adds the caster buff. Update keeps emitting that particle at
 * the owner until two seconds have passed since fire_time. The two-second figure is written
 * separately in Update and in the script delay, so changing only one puts the particle and the
 * shot out of step.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_Large_SolarCharge : Spell
    {
        #region Setup

        public Spell_Guardian_Large_SolarCharge(Updatable owner, bool setup, int unique_id_override)
              : base(369, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/solar_charge_charge");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/solar_charge_trigger");
            s_explode_volume = 0.03f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/solar_charge_charge");

            // The caster buff is added only when BuffsNotSetup returns true; otherwise no further
            // copy goes into applies_on_caster.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_Guardian_Large_SolarCharge_Buff(this));
            }
        }

        #endregion

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The owner null check stops particles from being placed once there is no owner to
            // follow.
            if (owner != null && UberLibrary.uber_Misc.has_time_expired(2, fire_time, time) == false) //if owner is still charging
            {
                screen_source.TriggerPEMParticle(particle_trail2, owner.MyPositionInPixels);
            }
        }

        public override float Shoot()
        {
            // When the spell is not ready, Shoot returns 0 and queues no script and plays no
            // sound.
            if (CheckReadyAndApplybuffs(true) == false)
            {
                return 0;
            }

            // cast_data is built at cast time and captured by the delegate, so the bullets fired
            // two seconds later use values from the moment of the cast.
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction toRun = delegate(RunersTime time, object data)
            {
                // The delegate checks owner and body again because it runs two seconds after
                // Shoot, and they may be gone by then; in that case no bullets fire and no sound
                // plays.
                if (owner != null && owner.body != null)
                {
                    Spell_Guardian_Large_SolarCharge_Bullet bullet;
                    bullet = new Spell_Guardian_Large_SolarCharge_Bullet(this, owner.body.Rotation, -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);

                    // The four angles are the facing rotated by 0, +π/2, π and −π/2. For example,
                    // a rotation of 0.5 gives 0.5, about 2.07, about 3.64 and about −1.07 radians.
                    bullet = new Spell_Guardian_Large_SolarCharge_Bullet(this, owner.body.Rotation + (float)Math.PI/2f, -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);

                    bullet = new Spell_Guardian_Large_SolarCharge_Bullet(this, owner.body.Rotation + (float)Math.PI, -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);

                    bullet = new Spell_Guardian_Large_SolarCharge_Bullet(this, owner.body.Rotation - (float)Math.PI/2f, -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);

                    screen_source.PlaySEMSoundEffect(owner.body.Position, s_explode, s_explode_volume, s_explode_cooldown);
                }
            };

            Script script = new Script();
            // The 2f delay matches the two-second particle window in Update. The script only runs
            // once it has been added to screen_source.objects.
            script.AddFunction(toRun, 2f);

            screen_source.objects.Add(script);

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
