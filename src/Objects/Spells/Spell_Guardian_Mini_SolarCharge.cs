/*
 * Caster spell that charges for two seconds and then releases four Solar Charge bullets in a cross
 * around the caster's facing. Setup registers the charge and release sounds and the charge
 * particle, and adds a caster buff. Shoot checks readiness, captures the cast data, plays the
 * charge sound at once and schedules the release two seconds later through Script.CallIn.
 * Meanwhile Update emits the charge particle at the owner until two seconds after fire_time.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Krypton.Lights;
using ProjectMercury;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;
using KryptonParticleEngine = ProjectMercury.Renderers.SpriteBatchRenderer;
using UberLibrary;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Contacts;
using uint16 = System.UInt16;
using FarseerPhysics.Common;
using FarseerPhysics.SamplesFramework;


namespace Runers.Objects.Spells
{
    class Spell_Guardian_Mini_SolarCharge : Spell
    {
        public Spell_Guardian_Mini_SolarCharge(Updatable owner, bool setup, int unique_id_override)
            : base(368, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            //s_fire is the noise it plays while charging, s_explode is what it plays when the charge is released
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/solar_charge_charge");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/solar_charge_trigger");
            s_explode_volume = .03f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/solar_charge_charge");


            // The caster buff is added only while BuffsNotSetup returns true; the buff receives
            // this spell as its source.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_Guardian_Mini_SolarCharge_Buff(this));
            }
        }
        public override void Update(RunersTime time)
        {

            base.Update(time);
            // The particle follows the owner's current position every frame for 2 seconds, the
            // same length as the CallIn delay in Shoot.
            if (owner != null)
            {
                if (!UberLibrary.uber_Misc.has_time_expired(2.0f, fire_time, time))
                {
                    screen_source.TriggerPEMParticle(particle_trail2, owner.MyPositionInPixels);
                }
            }
        }
        public override float Shoot()
        {
            // Returns 0 when not ready: nothing is scheduled and no sound plays.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            // Captured by the closure now, so bullets released two seconds later use the cast data
            // from the moment of casting.
            SpellCastData cast_data = CreateSpellCastData();

            // Runs after the delay. If the owner or its body is gone by then, nothing fires.
            ScriptFunction delayed = delegate(RunersTime time, Object data)
            {
                if (owner != null && owner.body != null)
                {
                    Spell_Guardian_Mini_SolarCharge_Bullet bullet;
                    // Angles use owner.body.Rotation read at release time, offset by 0, +pi/2, +pi
                    // and -pi/2, giving four bullets 90 degrees apart. Each bullet is finalized
                    // before being added to bullets.
                    bullet = new Spell_Guardian_Mini_SolarCharge_Bullet(this, owner.body.Rotation, -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);

                    bullet = new Spell_Guardian_Mini_SolarCharge_Bullet(this, owner.body.Rotation+MathHelper.PiOver2, -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);

                    bullet = new Spell_Guardian_Mini_SolarCharge_Bullet(this, owner.body.Rotation+MathHelper.Pi, -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);

                    bullet = new Spell_Guardian_Mini_SolarCharge_Bullet(this, owner.body.Rotation-MathHelper.PiOver2, -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);

                    screen_source.PlaySEMSoundEffect(owner.body.Position, s_explode, s_explode_volume, s_explode_cooldown);
                    
                }

            };
            Script.CallIn(screen_source, 2.0f, delayed, null);
            // The charge sound plays immediately; the release sound comes from the delayed
            // callback.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
