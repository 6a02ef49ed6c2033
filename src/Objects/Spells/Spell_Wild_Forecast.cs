/*
 * Wild Forecast is cast in two presses. The first press, if the spell is ready and does not
 * fizzle, picks air, earth or ice at random and starts a selection. While the selection lasts,
 * Update moves to the next element in the order air, earth, ice every second, plays the switch
 * sound and shows that element's particle above the owner. The second press ends the selection and
 * fires the current element. Air sends twelve bullets around a full circle, staggered over 1.1 s
 * by a Script. Earth fires one bullet, and ice fires three bullets spread 20° apart. Each press's
 * return value is the cooldown the caller receives: the base global cooldown for the first press,
 * and the current global cooldown or 0 for the second.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;

using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Wild_Forecast:Spell
    {
        /// <summary>
        /// True between the press that starts a selection and the press that fires. Update cycles
        /// elements only while it is set.
        /// </summary>
        bool spellSelection;
        /// <summary>
        /// Every assignment keeps these three flags mutually exclusive. The firing code treats the
        /// case of neither air nor earth as ice.
        /// </summary>
        bool airTime;
        bool earthTime;
        bool iceTime;
        /// <summary>
        /// Game time of the last element change, used by the one-second cycle in Update.
        /// </summary>
        TimeSpan spellChangeTime;

        public int s_fire_ice, s_fire_earth, s_fire_air;

        public int s_switch;

        int iceTimeParticle = 0, earthTimeParticle = 0, airTimeParticle = 0;

        /// <summary>
        /// The element-specific shoot and explode particle ids are public, unlike the time
        /// particles, which are used only in this class.
        /// </summary>
        public int iceShootParticle = 0, iceExplodeParticle = 0;
        public int earthShootParticle = 0, earthExplodeParticle = 0;
        public int airShootParticle = 0, airExplodeParticle = 0;

        public Spell_Wild_Forecast(Updatable owner, bool setup, int unique_id_override)
            : base(144, owner, setup, unique_id_override)
        {
            
             
        }
        public override void Setup()
        {
            base.Setup();

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/wild_forecast_explode");
            s_explode_volume = .100f;
            s_switch = screen_source.RegisterSEMSoundEffect("sfx/spells/wild_forecast_switch");

            s_fire_ice = screen_source.RegisterSEMSoundEffect("sfx/spells/wild_forecast_ice_shoot");
            s_fire_earth = screen_source.RegisterSEMSoundEffect("sfx/spells/wild_forecast_earth_shoot");
            s_fire_air = screen_source.RegisterSEMSoundEffect("sfx/spells/wild_forecast_air_shoot");

            iceTimeParticle = screen_source.RegisterPEMParticle("particles/xml/wild_forecast_ice_time");
            earthTimeParticle = screen_source.RegisterPEMParticle("particles/xml/wild_forecast_earth_time");
            airTimeParticle = screen_source.RegisterPEMParticle("particles/xml/wild_forecast_air_time");
            
            iceShootParticle = screen_source.RegisterPEMParticle("particles/xml/wild_forecast_ice_shoot");
            iceExplodeParticle = screen_source.RegisterPEMParticle("particles/xml/wild_forecast_ice_explode");

            earthShootParticle = screen_source.RegisterPEMParticle("particles/xml/wild_forecast_earth_shoot");
            earthExplodeParticle = screen_source.RegisterPEMParticle("particles/xml/wild_forecast_earth_explode");

            airShootParticle = screen_source.RegisterPEMParticle("particles/xml/wild_forecast_air_shoot");
            airExplodeParticle = screen_source.RegisterPEMParticle("particles/xml/wild_forecast_air_explode");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (spellSelection)
            {
                // Example: air chosen at 5.0 s becomes earth just after 6.0 s and ice just after
                // 7.0 s.
                if (screen_source.time.gameTime.TotalSeconds - spellChangeTime.TotalSeconds > 1)
                {
                    spellChangeTime = screen_source.time.gameTime;
                    screen_source.PlaySEMSoundEffect(owner.body.Position, s_switch, .1f, 1);
                    if (airTime)
                    {
                        earthTime = true;
                        airTime = false;
                        iceTime = false;
                    }
                    else if (earthTime)
                    {
                        iceTime = true;
                        airTime = false;
                        earthTime = false;
                    }
                    else
                    {
                        airTime = true;
                        iceTime = false;
                        earthTime = false;
                    }
                }
                // The indicator sits 1.2 units toward negative Y from the owner and is converted
                // to display units for the particle system.
                Vector2 position = new Vector2(owner.body.Position.X, (float)(owner.body.Position.Y - 1.2));
                if(airTime)
                    screen_source.TriggerPEMParticle(airTimeParticle, ConvertUnits.ToDisplayUnits(position));
                else if (iceTime)
                    screen_source.TriggerPEMParticle(iceTimeParticle, ConvertUnits.ToDisplayUnits(position));
                else
                    screen_source.TriggerPEMParticle(earthTimeParticle, ConvertUnits.ToDisplayUnits(position));
            }
        }

        public override float Shoot()
        {
            if (!spellSelection)
            {
                // The first press checks only ready and fizzle. The readiness and buff step waits
                // for the firing press.
                if (!ready || SpellCastFizzles())
                    return 0;

                //Pick a random attack
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_switch, .1f, 1);
                spellSelection = true;
                spellChangeTime = screen_source.time.gameTime;
                // Each of 0, 1 and 2 selects one element, and the rotation in Update continues
                // from that choice.
                int attackType = Globals.RandomInt(3);

                if (attackType == 0)
                {
                    airTime = true;
                    earthTime = false;
                    iceTime = false;
                }
                else if (attackType == 1)
                {
                    airTime = false;
                    earthTime = true;
                    iceTime = false;
                }
                else if (attackType == 2)
                {
                    airTime = false;
                    earthTime = false;
                    iceTime = true;
                }

                // The base value is returned for the selection press, not
                // GetCurrentGlobalCooldown.
                return base_global_cooldown;
            }
            else
            {
                //fire
                spellSelection = false;

                if (airTime)
                {
                    // The rotation and cast data are captured once, so all twelve air bullets use
                    // the facing at the moment of firing even if the owner turns during the 1.1 s.
                    float shot_rotation = owner.body.Rotation;
                    SpellCastData cast_data = CreateSpellCastData();
                    ScriptFunction shoot_action = new ScriptFunction(delegate(RunersTime timer, object data)
                    {
                        // data carries the angle offset in degrees that was passed to AddFunction.
                        Spell_Wild_Forecast_Air_Bullet bullet = new Spell_Wild_Forecast_Air_Bullet(this, shot_rotation + MathHelper.ToRadians((int)data), -1, cast_data);
                        bullet.FinalizeSetup(); 
                        bullets.Add(bullet);
                        screen_source.PlaySEMSoundEffect(bullet.body.Position, s_fire_air, .1f, 1);
                    });

                    Script s = new Script();
                    // i runs over 0, 30, ..., 330, giving 12 bullets. Each is scheduled with a
                    // delay of .1*i/30, so i = 90 gets 0.3 and the last gets 1.1.
                    for(int i=0;i<360;i+=30)
                    s.AddFunction(shoot_action, .1f*i/30, i);
                    // Adding the script to the screen's objects lets it keep firing after Shoot
                    // has returned.
                    screen_source.objects.Add(s);
                }
                else if (earthTime)
                {
                    // Earth fires a single bullet along the owner's facing with null cast data.
                    Spell_Wild_Forecast_Earth_Bullet bullet = new Spell_Wild_Forecast_Earth_Bullet(this, owner.body.Rotation, -1, null);
                    bullet.FinalizeSetup(); 
                    bullets.Add(bullet);
                    screen_source.PlaySEMSoundEffect(bullet.body.Position, s_fire_earth, .1f, 1);
                }
                else
                {
                    Spell_Wild_Forecast_Ice_Bullet bullet = new Spell_Wild_Forecast_Ice_Bullet(this, owner.body.Rotation, -1, null);
                    bullet.FinalizeSetup();
                    // The side bullets sit 20° either side of the centre bullet and pass its
                    // unique_instance_id instead of -1.
                    Spell_Wild_Forecast_Ice_Bullet bullet2 = new Spell_Wild_Forecast_Ice_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(20), bullet.unique_instance_id, null);
                    bullet2.FinalizeSetup();
                    Spell_Wild_Forecast_Ice_Bullet bullet3 = new Spell_Wild_Forecast_Ice_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(20), bullet.unique_instance_id, null);
                    bullet3.FinalizeSetup();
                    bullets.Add(bullet);
                    bullets.Add(bullet2);
                    bullets.Add(bullet3);
                    // One ice sound, played at the centre bullet, covers all three bullets.
                    screen_source.PlaySEMSoundEffect(bullet.body.Position, s_fire_ice, .1f, 1);
                }
                

                if (!CheckReadyAndApplybuffs())
                    return 0;

                return GetCurrentGlobalCooldown();
            }
        }
    }
}
