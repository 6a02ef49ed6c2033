/*
 * Defines a projectile with no particle trail that lays a line of bone spikes. While its body
 * exists, Update places a new Spell_BoneSpike_Bullet at its position on a short timer, aimed the
 * same way, and adds it to the owning spell's bullets. The token is pushed by the force applied on
 * finalize and ends once it touches a Cat1 body.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Krypton.Lights;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells {
    class Spell_BoneSpikeLine_Bullet_Token : Bullet {
        TimeSpan last_place_time = TimeSpan.Zero;

        public Spell_BoneSpikeLine_Bullet_Token(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(301, unique_id_override, source, cast_data) {
            this.CreateStandardBody(Category.Cat11);
            this.SetBodyPosition();
            this.SetDirectionRotationStandard(direction_radians);
            this.apply_force_when_finalized = true;
            this.use_particle_trail = false;
        }

        /// <summary>
        /// Every contact reports false; only a Cat1 body ends the token, and other contacts leave
        /// it flying.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c) {
            if(b.Body.CollisionCategories == Category.Cat1) {
                this.Die();
            }
            return false;
        }

        public void Die() {
            // remove_me guards the cleanup, so repeated hits clean the body only once.
            if(this.remove_me != true) {
                this.CleanBody();
                this.remove_me = true;
            }
        }

        public override void Update(RunersTime time) {
            base.Update(time);
            // last_place_time is reset on each spawn, so spikes come at most once per 0.05
            // interval and only while the body exists.
            if(this.body != null && uber_Misc.has_time_expired(0.05f, this.last_place_time, time)) {
                this.last_place_time = time.gameTime;
                var x = new Spell_BoneSpike_Bullet(this.spell_source, this.body.Position, -1, this.spell_cast_data);
                x.direction = this.direction;
                x.FinalizeSetup();
                this.spell_source.bullets.Add(x);
            }
        }
    }
}
