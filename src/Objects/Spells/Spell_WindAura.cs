/*
 * A timed aura spell. When the spell is ready, Shoot snapshots radius, force and duration from
 * components 0, 1 and 2 and marks the aura active. Each Update while active draws a trail scaled
 * to the radius and pushes every bullet from another shooter category that lies within that
 * radius. This continues until the duration, measured from fire_time, runs out.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

using UberLibrary;

using Runers.Utilities;

namespace Runers.Objects.Spells {
    class Spell_WindAura : Spell {
        /// <summary>
        /// Set by Shoot and cleared by Update once current_duration has passed since fire_time; it
        /// gates every aura effect.
        /// </summary>
        private bool fired = false;
        public float current_duration = 0;
        public float current_force = 0;
        public float current_radius = 0;

        public Spell_WindAura(Updatable owner,bool setup,int unique_id_override):base(165,owner,setup,unique_id_override){
        }
        
        public override void Setup(){
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/wind_aura"); this.s_fire_volume = 0.1f;
            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/wind_aura");
        }

        public override void Update(RunersTime time){
            base.Update(time);

            if (this.fired && this.owner != null && this.owner.body != null) {
                // Particle scale is the current radius divided by what component 0 yields at input
                // 0; for example, radius 3 against a base of 2 draws the trail at 1.5x.
                screen_source.TriggerPEMParticle(this.particle_trail, owner.MyPositionInPixels, this.current_radius / this.spell_data.component_data[0].calculation_function(0));

                List<Bullet> shit_close_to_me = screen_source.GetAllBulletsInRoom();

                foreach (Bullet bullet in shit_close_to_me) {
                    // Bullets that share the caster's shooter category are left alone.
                    if (bullet.spell_source.shooter_category != this.shooter_category) {
                        if (bullet.body != null) {
                            if (Vector2.Distance(bullet.body.Position, this.owner.body.Position) < this.current_radius){
                                // Force is applied along the vector from the owner's body to the
                                // bullet's body, with magnitude current_force.
                                bullet.ApplyForce(uber_Misc.GetVectorToVector(this.owner.body.Position, bullet.body.Position), this.current_force);
                            }
                        }
                    }
                }
            }


            if (this.fired && uber_Misc.has_time_expired(this.current_duration, this.fire_time, time))
                this.fired = false;

        }

        public override float Shoot() {
            if (!this.CheckReadyAndApplybuffs(true))
                return 0;//If not, whats the point of firing?

            this.fired = true;
            this.fire_time = this.screen_source.time.gameTime;
            // These values are read once at cast, so the active aura keeps them until it ends.
            this.current_duration = this.GetComponent(this, 2);
            this.current_force = this.GetComponent(this, 1);
            this.current_radius = this.GetComponent(this, 0);

            this.screen_source.PlaySEMSoundEffect(this.owner.body.Position, this.s_fire, this.s_fire_volume, this.s_fire_cooldown);
            this.owner.buffs.Add(Buff.CreateBuffIcon(this.current_duration, DataLoader.spell_icon_wind_aura, "Pushing away enemy bullets", this.owner.name, this.name));
            return this.GetCurrentGlobalCooldown();//return how long the spell will disable other spells, if at all.  Otherwise return 0
        }
        
    }
}
