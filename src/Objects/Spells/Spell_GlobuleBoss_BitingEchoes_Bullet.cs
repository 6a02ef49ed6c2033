/*
 * A bullet that splits when it hits a wall. It dies and, while its fraction is above 0.45, spawns
 * two smaller copies angled 45 degrees to either side of its reversed heading. Each copy gets the
 * parent's fraction times fraction_amount, set before its FinalizeSetup, so its size, damage and
 * visual scale all shrink by that factor.
 */
using System;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_BitingEchoes_Bullet : Bullet
    {
        float direction_rads;
        Vector2 orig = Vector2.Zero;
        /// <summary>
        /// Scale relative to a full bullet: 1 for bullets made directly, lower for split copies.
        /// </summary>
        float current_fraction = 1.0f;
        float fraction_amount;

        public Spell_GlobuleBoss_BitingEchoes_Bullet(Spell spell_source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(257, unique_id_override, spell_source, cast_data)
        {
            orig = origin;
            direction_rads = direction_radians;
            apply_force_when_finalized = true;

            fraction_amount = .7f;

            screen_source.PlaySEMSoundEffect(orig, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override void FinalizeSetup()
        {
            // The fraction must be set before this call, because size, damage and visual scale are
            // multiplied by it here. At 0.49, for example, a damage of 10 becomes 4.9.
            current_bullet_size *= current_fraction;
            damage *= current_fraction;
            visual_scale *= current_fraction;

            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            body.Position = orig;
            SetDirectionRotationStandard(direction_rads);

            base.FinalizeSetup();
            // Set after base.FinalizeSetup, so from then on the bullet ignores outside forces.
            immune_to_forces = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {

            if (body == null || remove_me)
            {
                return false;
            }

            if (StandardBulletCollisionVictimCheck(b))
            {
                (b.Body.UserData as Updatable).OnHit(this);
            }

            if (StandardBulletCollisionWallCheck(b))
            {//we'll need to Die()...and Fraction

                // Fraction reads body.Position, so it runs before Die.
                Fraction();
                Die(true);
            }

            return false;
        }

        private void Fraction()
        {
            // With fraction_amount 0.7 the chain goes 1, 0.7, 0.49, then about 0.343, which is not
            // above 0.45 and does not split. One bullet thus becomes 2, then 4, then 8 final
            // copies.
            if (current_fraction > .45f)
            {

                // Negating direction points back the way the bullet came. Adding or subtracting 45
                // degrees in radians gives the two copy headings, and each copy starts 0.3 along
                // its heading from the hit point.
                float rotat = uber_Misc.GetRadiansFromVector(-direction) + 45*(float)(Math.PI/180);
                Vector2 origin = uber_Misc.GetDirectionVectorFromRadians(rotat) *.3f + body.Position;
                Spell_GlobuleBoss_BitingEchoes_Bullet bullet = new Spell_GlobuleBoss_BitingEchoes_Bullet(
                    spell_source, origin, rotat, -1, spell_cast_data);
                bullet.current_fraction = current_fraction * fraction_amount;
                bullet.fraction_amount = fraction_amount;
                bullet.FinalizeSetup();
                spell_source.bullets.Add(bullet);

                rotat = uber_Misc.GetRadiansFromVector(-direction)- 45*(float)(Math.PI/180);
                origin = uber_Misc.GetDirectionVectorFromRadians(rotat)*.3f + body.Position;
                bullet = new Spell_GlobuleBoss_BitingEchoes_Bullet(
                    spell_source, origin, rotat, -1, spell_cast_data);
                bullet.current_fraction = current_fraction * fraction_amount;
                bullet.fraction_amount = fraction_amount;
                bullet.FinalizeSetup();
                spell_source.bullets.Add(bullet);
            }
        }
    }
}
