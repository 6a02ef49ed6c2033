/*
 * Protects the owner of the casting spell by knocking nearby bullets from other shooters off
 * course. The buff is built with that spell as its source. On recalculation it reads its duration,
 * check period and deflect chance from the spell data. StepCB drives it: each time a check period
 * elapses it draws a gray ring of check_radius around the owner and, on a successful roll, pushes
 * one random qualifying bullet in a random direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Runers.Objects.Spells;
using Runers.Utilities;

using UberLibrary;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs
{
    class Spell_Winds_Grace_Buff : Buff
    {
        private float check_period = 0.2f;
        private float check_radius = 4f;
        private float deflect_chance_percent = 20;

        // The spell data's components in order: duration, check period, deflect chance.
        private const int CUSTOM1 = 0, CUSTOM2 = 1, CUSTOM3 = 2;

        private int deflect_sound = -1;
        private int deflect_particle = -1;

        /// <summary>
        /// Game time of the last check. Clone does not copy it, so a clone starts timing from zero.
        /// </summary>
        private TimeSpan last_check_time = TimeSpan.Zero;

        public Spell_Winds_Grace_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[113];
            source_type = UpdatableType.Spell;
            this.source = source;

            deflect_particle = source.screen_source.RegisterPEMParticle("particles/xml/winds_grace_trigger");
            deflect_sound = source.screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(CUSTOM1);
            check_period = GetComponent(CUSTOM2);
            deflect_chance_percent = GetComponent(CUSTOM3);
        }

        public override Buff Clone()
        {
            Spell_Winds_Grace_Buff b = new Spell_Winds_Grace_Buff(source);
            Copy(b);
            b.check_period = check_period;
            b.check_radius = check_radius;
            b.deflect_chance_percent = deflect_chance_percent;

            b.deflect_sound = deflect_sound;
            b.deflect_particle = deflect_particle;

            return b;
        }

        //step
        public static void StepCB(Buff b)
        {
            // StepCB is static and takes the base Buff, so any buff of another type is ignored.
            Spell_Winds_Grace_Buff buff = (b as Spell_Winds_Grace_Buff);

            if (buff == null)
                return;

            Updatable host = (buff.source as Spell).owner;

            // Nothing happens until check_period seconds have passed since last_check_time; with a
            // period of 0.2 the ring and roll happen at most five times a second.
            if (host == null || host.body == null || uber_Misc.has_time_expired(buff.check_period, buff.last_check_time, 
                host.screen_source.time) == false)
                return;

            buff.last_check_time = host.screen_source.time.gameTime;

            Utilities.LightningDrawer drawer = new Utilities.LightningDrawer(host.screen_source);

            drawer.AddCircle(host.body.Position, buff.check_radius, 1, Color.Gray, 80, 6);

            host.screen_source.objects.Add(drawer);

            // One roll per check: with deflect_chance_percent at 20, a roll below 20 out of 100
            // allows a deflection.
            if(Globals.RandomFloat(100) < buff.deflect_chance_percent)
            {
                List<Bullet> bullets = host.screen_source.GetAllBulletsInRoom();

                // Keeps only bullets that forces can move, that were not fired from the host's own
                // collision category, that still have a body, and that lie within check_radius of
                // the host.
                bullets.RemoveAll(bullet => bullet.immune_to_forces == true || bullet.shooter_category == host.body.CollisionCategories
                || bullet.body == null || Vector2.Distance(host.body.Position, bullet.body.Position) > buff.check_radius);

                if (bullets.Count > 0)
                {
                    // Only one bullet is picked per check even when several qualify; it gets force
                    // 200 in a direction drawn from the full circle.
                    int index = Globals.RandomInt(bullets.Count);
                    bullets[index].ApplyForce(uber_Misc.GetDirectionVectorFromRadians(Globals.RandomFloat(MathHelper.TwoPi)), 200);
                    host.screen_source.TriggerPEMParticle(buff.particle_update, bullets[index].MyPositionInPixels);

                    //sound
                    host.screen_source.PlaySEMSoundEffect(bullets[index].body.Position, buff.deflect_sound, 0.1f, 1);  
                }                
            }
        }
    }
}
