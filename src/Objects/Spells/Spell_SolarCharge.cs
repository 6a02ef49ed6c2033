/*
 * A delayed spell. Shoot plays a charge sound and schedules MakeBeams two seconds later through a
 * Script. During those two seconds, Update emits a charge particle on the owner. MakeBeams then
 * fires four bullets at right angles to each other, based on the owner's rotation at that moment.
 * Setup adds the solar charge buff to the caster-applied buffs once.
 */
using System;
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Buffs;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_SolarCharge : Spell
    {
        public Spell_SolarCharge(Updatable owner, bool setup, int unique_id_override)
            : base(252, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/solar_charge_charge");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/solar_charge_trigger");
            s_explode_volume = 0.03f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/solar_charge_charge");

            // The caster buff is added only while buffs are not yet set up, so a repeated Setup
            // does not add it twice.
            if (BuffsNotSetup())
                applies_on_caster.Add(new Spell_SolarCharge_Buff(this));
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The charge particle plays while less than 2 seconds have passed since fire_time,
            // which matches the 2 second delay scheduled in Shoot.
            if (owner != null && !uber_Misc.has_time_expired(2f,fire_time,time))
                screen_source.TriggerPEMParticle(particle_trail2, owner.MyPositionInPixels);
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            #region spell sequential
            Script script = new Script();
            // The beams are fired by the Script after 2 seconds, not during this call.
            script.AddFunction(MakeBeams, 2f);
            screen_source.objects.Add(script);
            // The charge sound plays immediately at cast time. The trigger sound plays later in
            // MakeBeams.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            #endregion

            // The global cooldown is returned at cast time, before any beam exists.
            return GetCurrentGlobalCooldown();
        }

        /// <summary>
        /// Called by the Script with the time and script data. The data is not used.
        /// </summary>
        private void MakeBeams(RunersTime time, object data)
        {
            // The owner is checked again because it may be gone when the delayed call runs. In
            // that case no beams and no sound are produced.
            if (owner != null && owner.body != null)
            {
                // The bullets fire at the owner's rotation plus 0, pi/2, pi and -pi/2. For
                // example, a rotation of 0 gives 0, 90, 180 and -90 degrees.
                Spell_SolarCharge_Bullet solar_charge = new Spell_SolarCharge_Bullet(this, owner.body.Rotation, -1, null);
                solar_charge.FinalizeSetup();
                bullets.Add(solar_charge);
                solar_charge = new Spell_SolarCharge_Bullet(this, owner.body.Rotation + (float)Math.PI / 2, -1, null);
                solar_charge.FinalizeSetup();
                bullets.Add(solar_charge);
                solar_charge = new Spell_SolarCharge_Bullet(this, owner.body.Rotation + (float)Math.PI, -1, null);
                solar_charge.FinalizeSetup();
                bullets.Add(solar_charge);
                solar_charge = new Spell_SolarCharge_Bullet(this, owner.body.Rotation - (float)Math.PI / 2, -1, null);
                solar_charge.FinalizeSetup();
                bullets.Add(solar_charge);
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_explode, s_explode_volume, s_explode_cooldown);
            }
        }
    }
}
