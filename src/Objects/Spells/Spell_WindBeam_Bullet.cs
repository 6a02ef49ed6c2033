/*
 * A charged wind beam. For the first second after its first update, the bullet only draws a grey
 * aiming line from the owner. Trigger then builds a rectangle body reaching from the owner along
 * its current facing, aims and sizes three line emitters, and plays the explode sound. Until 1.1
 * seconds, collisions hit eligible victims and push category 4 or 2 bodies sideways with the force
 * from component 0; then Die disables the body. Size and damage are components 1 and 2, scaled by
 * the cast data.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_WindBeam_Bullet : Bullet 
    {
        public Spell_WindBeam_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(129, unique_id_override, source, cast_data)
        {
            // This facing is replaced in Trigger, which re-reads the owner's rotation when the
            // beam actually fires.
            this.SetDirectionRotationStandard(direction_radians);
            this.force = this.GetComponent(spell_source, 0);
            // The fire sound plays at construction, marking the start of the charge.
            screen_source.PlaySEMSoundEffect(this.spell_source.owner.body.Position,
                this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
        }

        public override float GetCurrentBulletSize()
        {
            // For example, component 1 = 4 with a cast-data bullet size of 1.5 gives 6.
            return GetComponent(spell_source, 1) * this.spell_cast_data.bullet_size;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 2) * this.spell_cast_data.base_damage_modifier;
        }

        float force;

        bool triggered = false;

        private void Trigger()
        {
            // The rectangle's width is the bullet size and its height is 2. SetFlamePosition
            // places and rotates it.
            this.body = BodyFactory.CreateRectangle(screen_source.World,
                this.current_bullet_size, 2, this.current_density);
            this.body.IsStatic = false;
            this.body.OnCollision += new OnCollisionEventHandler(this.CollisionEvent);
            this.body.CollisionCategories = Category.Cat11;
            this.body.UserData = this;

            direction = uber_Misc.GetDirectionVectorFromRadians(
                spell_source.owner.body.Rotation);

            // SetFlamePosition relies on direction, which is set just above. The emitter edits
            // that follow need the particle effect to hold at least three emitters whose first
            // three are LineEmitters; otherwise the index or the as-cast fails. For example, a
            // bullet size of 2 gives a length of 48 and release quantities of Round(13.6) = 14, 14
            // and Round(11.6) = 12.
            this.SetFlamePosition();
            ((((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(this.spell_source.particle_trail2)))[0] as ProjectMercury.Emitters.LineEmitter).Angle =
                this.spell_source.owner.body.Rotation;
            ((((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(this.spell_source.particle_trail2)))[1] as ProjectMercury.Emitters.LineEmitter).Angle =
                this.spell_source.owner.body.Rotation;
            ((((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(this.spell_source.particle_trail2)))[2] as ProjectMercury.Emitters.LineEmitter).Angle =
                this.spell_source.owner.body.Rotation;

            ((((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(this.spell_source.particle_trail2)))[0] as ProjectMercury.Emitters.LineEmitter).Length =
                24.0f * this.current_bullet_size;
            ((((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(this.spell_source.particle_trail2)))[1] as ProjectMercury.Emitters.LineEmitter).Length =
                24.0f * this.current_bullet_size;
            ((((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(this.spell_source.particle_trail2)))[2] as ProjectMercury.Emitters.LineEmitter).Length =
                24.0f * this.current_bullet_size;
            ((((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(this.spell_source.particle_trail2)))[0] as ProjectMercury.Emitters.LineEmitter).ReleaseQuantity =
                uber_Misc.Round(this.current_bullet_size * 6.8f);
            ((((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(this.spell_source.particle_trail2)))[1] as ProjectMercury.Emitters.LineEmitter).ReleaseQuantity =
                uber_Misc.Round(this.current_bullet_size * 6.8f);
            ((((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(this.spell_source.particle_trail2)))[2] as ProjectMercury.Emitters.LineEmitter).ReleaseQuantity =
                uber_Misc.Round(this.current_bullet_size * 5.8f);
            screen_source.TriggerPEMParticle(this.spell_source.particle_trail2, this.MyPositionInPixels);

            screen_source.PlaySEMSoundEffect(this.spell_source.owner.body.Position,
                spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);

            //done
            this.FinalizeSetup();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (this.StandardBulletCollisionVictimCheck(b))
            {
                Updatable d = (Updatable)b.Body.UserData;
                if (d.OnHit(this))
                {
                     if (d.body != null)
                     {

                         if (FixtureInCategories(b, Category.Cat4, Category.Cat2))
                         {
                             // Only victims that accept the hit and still have a body get here.
                             // diff compares the beam's angle with the angle from the beam's rear
                             // end to the victim; the rear end is the centre minus half its
                             // length, which is the owner's position at trigger time. The sign of
                             // diff picks which perpendicular the push takes.
                             float diff = this.body.Rotation - uber_Misc.GetRadiansFromVector(
                                 uber_Misc.GetVectorToVector(this.body.Position - direction*this.current_bullet_size/2,
                                 d.body.Position));

                             float solution = diff < 0 ? 1: -1;

                             Vector2 direction_push = direction;

                             // Rotating by ±π/2 gives a push perpendicular to the beam, not along
                             // it.
                             uber_Misc.RotateDirectionVector(ref direction_push, (float)Math.PI /2 * solution);

                             d.ApplyForce(direction_push, this.force);

                         }
                     }

                }
                
                // Returning false tells Farseer to ignore the contact, so the beam passes through
                // bodies with no physical response; the push is applied separately.
                return false;
            }

            return false;
        }

        /// <summary>
        /// Centres the body half a length ahead of the owner along direction and rotates it to
        /// match. With size 8, the centre sits 4 units out and the beam spans from the owner to 8
        /// units ahead.
        /// </summary>
        private void SetFlamePosition()
        {
            Vector2 temp = this.spell_source.owner.body.Position;
            temp.X += this.direction.X * this.current_bullet_size/2;
            temp.Y += this.direction.Y * this.current_bullet_size/2;
            this.body.Position = temp;
            this.body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
        }

        public override void Die(bool expired)
        {
            if (remove_me) { return; }
            remove_me = true;

            // Collisions are switched off before CleanBody so the beam hits nothing further.
            this.body.CollisionCategories = Category.None;
            this.CleanBody();
        }

        public override void Update(RunersTime time)
        {
            if (fire_time == TimeSpan.Zero)
            {
                this.fire_time = time.gameTime;
            }

            //Fire the beam once the charge time has passed.
            if (!this.triggered)
            {
                // For example, a first update at t = 5 s triggers at 6 s and dies at 6.1 s.
                if (uber_Misc.has_time_expired(1.0f, this.fire_time, time))
                {
                    this.Trigger();
                    this.triggered = true;
                }
            }

            // This check runs in the same update as Trigger, so a long frame past 1.1 s can fire
            // and remove the beam at once.
            if (this.triggered)
            {
                if (uber_Misc.has_time_expired(1.1f, this.fire_time, time))
                {
                    this.Die(true);
                }
            }

            // While charging, a new aiming line object is added every update. Each one ends one
            // bullet length ahead along the owner's current facing.
            if (!triggered) 
            {
                LightningDrawer a = new LightningDrawer(screen_source, true, false);
                a.AddBeam(this.spell_source.owner.body.Position,
                    this.spell_source.owner.body.Position +  uber_Misc.GetDirectionVectorFromRadians(
                    this.spell_source.owner.body.Rotation)*this.current_bullet_size,
                    10, 1, 1, Color.Gray, 150, 50);
                screen_source.objects.Add(a);
            }
        }
    }
}
