/*
 * A flame bullet built as a rectangle as long as the bullet size, placed just in front of the
 * owner along the fire direction. FinalizeSetup aims and sizes the three line emitters of the
 * spell's puddle particle to match the flame, triggers it once, and then finishes the base setup.
 * Hits call OnHit on each valid victim but never block movement. Death just removes the body with
 * no effect.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_Pyromaniac_FlameBullet : Bullet
    {
        public Spell_Pyromaniac_FlameBullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(148, unique_id_override, source, cast_data)
        {
            // The body is built by hand: width is the bullet size, height 1, density the current
            // density.
            this.body = BodyFactory.CreateRectangle(this.screen_source.World, this.current_bullet_size, 1.0f, this.current_density);
            this.body.IsStatic = false;
            this.body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            this.body.CollisionCategories = Category.Cat11;
            this.body.UserData = this;

            this.SetDirectionRotationStandard(direction_radians);

            // Damage is scaled by component 0 on top of the damage already set by the base
            // constructor.
            this.damage *= this.GetComponent(this.spell_source, 0);

            this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
            // The trail particle is off; the flame's look comes from the puddle particle triggered
            // in FinalizeSetup.
            this.use_particle_trail = false;
        }

        public override void FinalizeSetup()
        {
            // Position and rotation are set first, so the particle below is triggered at the
            // flame's final position.
            this.SetFlamePosition();

            ((this.screen_source.GetPEMEmitter(this.spell_source.particle_placer_puddle))[0] as LineEmitter).Angle = uber_Misc.GetRadiansFromVector(this.direction);
            ((this.screen_source.GetPEMEmitter(this.spell_source.particle_placer_puddle))[1] as LineEmitter).Angle = uber_Misc.GetRadiansFromVector(this.direction);
            ((this.screen_source.GetPEMEmitter(this.spell_source.particle_placer_puddle))[2] as LineEmitter).Angle = uber_Misc.GetRadiansFromVector(this.direction);

            ((this.screen_source.GetPEMEmitter(this.spell_source.particle_placer_puddle))[0] as LineEmitter).Length = 24 * this.current_bullet_size;
            ((this.screen_source.GetPEMEmitter(this.spell_source.particle_placer_puddle))[1] as LineEmitter).Length = 24 * this.current_bullet_size;
            ((this.screen_source.GetPEMEmitter(this.spell_source.particle_placer_puddle))[2] as LineEmitter).Length = 24 * this.current_bullet_size;

            (this.screen_source.GetPEMEmitter(this.spell_source.particle_placer_puddle))[0].ReleaseQuantity = uber_Misc.Round((this.current_bullet_size * 2.8f));
            (this.screen_source.GetPEMEmitter(this.spell_source.particle_placer_puddle))[1].ReleaseQuantity = uber_Misc.Round((this.current_bullet_size * 2.8f));
            (this.screen_source.GetPEMEmitter(this.spell_source.particle_placer_puddle))[2].ReleaseQuantity = uber_Misc.Round((this.current_bullet_size * 1.8f));

            // Emitters 0 and 1 get a length of 24 per size unit and 2.8 particles per unit;
            // emitter 2 gets 1.8. Example: size 2 gives length 48 and release counts of 5.6, 5.6
            // and 3.6 before rounding.
            this.screen_source.TriggerPEMParticle(this.spell_source.particle_placer_puddle, this.MyPositionInPixels);

            // Base setup runs last, after the body is positioned and the particle is triggered.
            base.FinalizeSetup();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Valid victims are hit, but false is returned either way, so Farseer disables the
            // contact and the flame passes through.
            if (this.StandardBulletCollisionVictimCheck(b))
            {
                Updatable target = (Updatable)b.Body.UserData;
                target.OnHit(this);
                return false;
            }
            return false;
        }

        private void SetFlamePosition()
        {
            Vector2 new_position = this.spell_source.owner.body.Position;
            // With a unit direction and size 2, the center sits 1 unit ahead of the owner, so the
            // rectangle reaches from the owner outward.
            new_position.X += this.direction.X * (this.current_bullet_size / 2);
            new_position.Y += this.direction.Y * (this.current_bullet_size / 2);
            this.body.Position = new_position;
            this.body.Rotation = uber_Misc.GetRadiansBetweenPoints(new Vector2(0), this.direction);
        }

        public override void Die(bool expired)
        {
            // Death plays no sound or particle; it only marks removal once and frees the body.
            if (this.remove_me) return;
            this.remove_me = true;
            this.CleanBody();
        }
    }
}
