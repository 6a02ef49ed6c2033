/*
 * Defines a bullet that carries an area blast. Its radius, component 0, is read once at
 * construction, and its damage is component 2 times the cast's damage modifier. ExplodeMe hits
 * each potential victim within that radius through PerformAOE. PerformAOE calls OnHit and then
 * knocks any target still present away from the bullet. Die plays explosion effects only when the
 * bullet did not expire, and a wall contact ends it as expired, without those effects.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;
using Microsoft.VisualBasic;

namespace Runers.Objects.Spells
{
    class Spell_PressureBlast_Bullet : Bullet
    {
        /// <summary>
        /// Cached from component 0 at construction. GetAOERadius reads the component fresh, while
        /// the blast and the explosion scale use this cached value.
        /// </summary>
        private float base_radius;

        public Spell_PressureBlast_Bullet(Spell source, float direction_radians,
            int unique_id_override, SpellCastData cast_data)
            : base(156, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            base_radius = GetComponent(source, 0);
        }

        public float GetAOERadius()
        {
            return GetComponent(spell_source, 0);
        }
        public override float GetCurrentBulletDamage() { return GetComponent(spell_source, 2) * spell_cast_data.base_damage_modifier; }
    
        
        public override void Die(bool expired)
        {
            // Stops a second call from repeating effects or cleaning the body twice.
            if (remove_me) 
                return;
            if (!expired)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion,
                    MyPositionInPixels, GetExplosionScale(this.base_radius));
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume);
            }
            remove_me = true;
            CleanBody();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(true);
            }
            return false;
        }

        public void ExplodeMe()
        {
            // No blast happens once the body has been cleaned.
            if (this.body != null)
            {
                UberLibrary.uber_Misc.AOEHit(screen_source, this, body.Position, this.base_radius,
                    PerformAOE, spell_source.GetPotentialAllVictimTypes());
            }
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            target.OnHit(this);

            // Skips targets that OnHit removed or left without a body, since the impulse needs a
            // body.
            if (!target.remove_me && target.body != null)
            {
                Vector2 direction = UberLibrary.uber_Misc.GetVectorToVector(this.body.Position, target.body.Position);
                // The impulse is the direction times five times current_density, applied at the
                // bullet's position.
                target.body.ApplyLinearImpulse(Vector2.Multiply(direction, current_density * 5), this.body.Position);
            }

        }
    }
}
