/*
 * Makes a wide gust: a rectangular body whose length comes from component 1 and whose push
 * strength comes from its density. It passes through everything it touches, hitting each victim
 * and pushing it along the bullet's direction. Each update stretches and turns the rectangular
 * particle emitter to match the body before running the base update.
 */
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_WhiskingWinds_Bullet : Bullet
    {
        /// <summary>
        /// Worked out once in the constructor as density times 50; density 2 gives 100, and later
        /// density changes do not alter it.
        /// </summary>
        private float force;
        /// <summary>
        /// Ratio of the current length to the value component 1's calculation function gives for 0,
        /// used to stretch the particle emitter.
        /// </summary>
        private float length_factor;

        public Spell_WhiskingWinds_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(165, unique_id_override, spell_source, cast_data)
        {
            // Length is component 1; with a length of 6 and a value of 4 at 0, length_factor is
            // 1.5.
            float length = GetComponent(spell_source,1);
            length_factor = length / spell_source.spell_data.component_data[1].calculation_function(0);
            // The rectangle is the length long and current_bullet_size wide, with current_density
            // as its density.
            body = BodyFactory.CreateRectangle(screen_source.World, length, current_bullet_size, current_density);
            body.IsStatic = false;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            this.screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            force = GetCurrentBulletDensity() * 50;
        }

        /// <summary>
        /// Density is component 0 times the cast's bullet density.
        /// </summary>
        public override float GetCurrentBulletDensity()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_density;
        }

        public override bool  CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // A victim takes the hit and is then pushed along this bullet's direction by force.
            if(StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                ((Updatable)b.Body.UserData).ApplyForce(direction,force);
            }
            // Always false, so the gust never collides physically and can hit several victims.
            return false;
        }

        public override void Update(RunersTime time)
        {
            ((RectEmitter)screen_source.GetPEMEmitter(spell_source.particle_trail)[0]).Width = 48 * length_factor;
            ((RectEmitter)screen_source.GetPEMEmitter(spell_source.particle_trail)[0]).Rotation = body.Rotation;
            // The emitter width is 48 times length_factor, so 1.5 gives 72, and its rotation
            // follows the body.
            base.Update(time);
            
        }
    }
}
