/*
 * Implements a radiant blast projectile that damages and knocks back the first victim it can hit,
 * is shortened once by an opposing buff placer, and dies on other obstacles. Damage and speed are
 * spell components 0 and 1 times the cast data's modifiers, and its force is applied when it is
 * finalized. Every branch of CollisionEvent returns false, so Farseer never resolves a physical
 * contact for it.
 */
using System;

using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Krypton.Lights;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Spell_Radiant_Blast_Bullet : Bullet
    {
        /// <summary>
        /// Limits the lifetime cut from a buff placer to once per bullet.
        /// </summary>
        bool duration_reduced = false;

        public Spell_Radiant_Blast_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(313, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 30, Color.White, 1.0f, 1.3f,
                Krypton.Lights.ShadowType.Illuminated, true, true);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_speed;
        }

        /// <summary>
        /// Knockback points from the blast to the victim.
        /// </summary>
        private Vector2 CalculateCollisionDirection(Updatable target)
        {
            return uber_Misc.GetVectorToVector(body.Position, target.body.Position);
        }

        /// <summary>
        /// Knockback grows with the blast's density, as the other bullets' impulses do.
        /// </summary>
        private float CalculateCollisionForce(Updatable target)
        {
            // Density 0.2 gives a force of 100.
            return current_density * 500f;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if(StandardBulletCollisionVictimCheckNonDestructible(b))
            {
                Updatable updatable = b.Body.UserData as Updatable;

                if (updatable != null)
                {
                    // Knockback is applied only when OnHit accepts the hit, the victim still has a
                    // body and this bullet is still in Cat3.
                    if(updatable.OnHit(this))
                    {
                        if (updatable.body != null && body.CollisionCategories == Category.Cat3)
                        {
                            updatable.ApplyForce(CalculateCollisionDirection(updatable), CalculateCollisionForce(updatable));
                        }
                    }
                }

                // The blast dies after its first victim whether or not the hit landed.
                Die(false);
                return false;
            }
            else if (b.Body.CollisionCategories == Category.Cat6)
            {
                BuffPlacer p = (b.Body.UserData as BuffPlacer);

                if (p != null && !duration_reduced && p.shooter_category != shooter_category)
                {
                    // r is the remaining lifetime, and moving fire_time back by r/2 halves it.
                    // With duration 2 and 0.5 seconds elapsed, r is 1.5, so fire_time moves 0.75
                    // seconds earlier and 0.75 seconds remain.
                    float r = duration - (float) (screen_source.time.gameTime.TotalSeconds - fire_time.TotalSeconds);
                    fire_time -= TimeSpan.FromSeconds(r / 2.0);
                    duration_reduced = true;
                    return false;
                }

                // Cat6 bodies never stop the blast, whether or not they shortened it.
                return false;
            }
            else if (b.Body.UserData != spell_source.owner)
            {
                // Any other body except the spell's owner kills the blast.
                Die(true);
                return false;
            }

            return false;
        }
    }
}
