/*
 * Fires a bullet for spell data 189 that bursts on hitting a victim or a wall. The burst hits
 * every target within a radius taken from component 2. Each target that survives is pushed back
 * with an impulse. Die plays its effects only for a non-expired death and ignores repeat calls.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Saplings_Bullet : Bullet
    {
        /// <summary>
        /// Read once at construction from component 2, and used for the burst, the indicator circle
        /// and the explosion scale.
        /// </summary>
        float base_radius;
        public Spell_Saplings_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(189, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_Saplings_Buff(this));

            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
            base_radius = GetComponent(spell_source, 2);
        }

        public override void Die(bool expired)
        {
            // A bullet already marked for removal returns at once, so its effects and CleanBody
            // never run twice.
            if (remove_me)
            {
                return;
            }

            // An expired bullet disappears silently, while a collision death shows the explosion
            // scaled by base_radius.
            if (!expired)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, GetExplosionScale(base_radius, 0));
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, 0);
            }
            remove_me = true;
            CleanBody();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            bool did_collide = false;
            if (StandardBulletCollisionVictimCheck(b) || StandardBulletCollisionWallCheck(b, false))
            {
                did_collide = true;
            }

            if (did_collide)
            {
                // PerformAOE reads body.Position, so the area hit runs only while a body exists
                // and before Die calls CleanBody.
                if (body != null)
                {
                    UberLibrary.uber_Misc.AOEHit(screen_source, this, body.Position, base_radius, PerformAOE, GetPotentialAllVictimTypes());
                    Utilities.LightningDrawer.DrawIndicatorCircle(screen_source, body.Position, base_radius);
                }
                Die(false);
            }
            return did_collide;
        }

        /// <summary>
        /// Called by AOEHit for each target in range. It applies the hit first, then pushes the
        /// target along the vector from the bullet to the target, scaled by current_density times
        /// 5.
        /// </summary>
        public void PerformAOE(Updatable source, Updatable target)
        {
            target.OnHit(this);
            // A target removed or left without a body by the hit gets no impulse.
            if (!target.remove_me && target.body != null)
            {
                Vector2 difference = UberLibrary.uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                target.body.ApplyLinearImpulse(Vector2.Multiply(difference, this.current_density * 5), body.Position);
            }
        }
    }
}
