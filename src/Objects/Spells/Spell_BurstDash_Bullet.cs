using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Bullet class for Burst Dash. Charges forwards and explodes on contact.
    /// </summary>
    class Spell_BurstDash_Bullet : Bullet
    {
        #region Constructor
        /// <summary>
        /// Constructs a new Burst Dash bullet.
        /// </summary>
        /// <param name="spell_source">The spell which fired the Bullet.</param>
        /// <param name="direction_radians">The direction towards which the bullet will fire.</param>
        /// <param name="unique_id_override">Tool used to override the unique id that a normal instance would be assigned.</param>
        public Spell_BurstDash_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(113, unique_id_override, spell_source, cast_data)
        { 
            // The body must exist before it can be positioned and rotated, so these three calls
            // keep this order.
            CreateStandardBody();
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }
        #endregion

        #region Functions
        /// <summary>
        /// Computes the damage of the current bullet.
        /// </summary>
        /// <returns>The current damage level.</returns>
        public override float GetCurrentBulletDamage()
        {
            // Example: a component value of 10 with a cast damage modifier of 1.5 gives 15 damage.
            return GetComponent(spell_source,0) * spell_cast_data.base_damage_modifier;
        }

        /// <summary>
        /// Computes the size of the current bullet.
        /// </summary>
        /// <returns>The current bullet radius.</returns>
        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_size;
        }

        /// <summary>
        /// Called when the bullet is fired.
        /// </summary>
        public override void FinalizeSetup()
        {
            // Runs once per victim inside the explosion radius: the hit is applied first, then a
            // knockback impulse pointing away from the blast centre.
            uber_Misc.AOEFunction f = delegate(Updatable source, Updatable target)
            {
                target.OnHit(this);
                // The hit can remove the target or leave it without a body, so the impulse is
                // applied only to targets that are still live and have a body.
                if (!target.remove_me && target.body != null)
                {
                    Vector2 dir = body.Position.GetVectorToVector(target.body.Position);
                    // Knockback grows with the bullet's current density; for example, a density of
                    // 2 gives an impulse scale of 10 along the direction vector.
                    target.body.ApplyLinearImpulse(Vector2.Multiply(dir, current_density * 5f), body.Position);
                }
            };
            // The explosion radius equals the current bullet size, and the particle scale is
            // derived from that same size so the visuals match the hit area.
            screen_source.AOEHit(this, body.Position, current_bullet_size, f, GetPotentialAllVictimTypes());
            screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, GetExplosionScale(current_bullet_size, 1));
        }
        #endregion
    }
}
