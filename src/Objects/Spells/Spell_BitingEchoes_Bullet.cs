/*
 * Echo bullets that pass through victims and hit each one. On hitting a wall, an echo splits into
 * two smaller echoes angled back from the wall, then dies. Each generation scales its size, damage
 * and visual scale by current_fraction. Splitting stops once the fraction is no longer above 0.25.
 */
using System;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_BitingEchoes_Bullet : Bullet
    {
        /*
         * 0 = fraction_amount
         * 1 = native_power
         */

        float direction_rads;
        float fraction_amount;
        Vector2 orig = Vector2.Zero;

        /// <summary>
        /// The first echo is at full size (1); each child gets its parent's fraction ×
        /// fraction_amount.
        /// </summary>
        float current_fraction = 1;
        public Spell_BitingEchoes_Bullet(Spell spell_source, Vector2 origin,float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.BitingEchoesBullet, unique_id_override, spell_source, cast_data)
        {
            orig = origin;
            direction_rads = direction_radians;
            apply_force_when_finalized = true;
            // Component 0 is the factor each split generation shrinks by.
            fraction_amount = GetComponent(spell_source,0);
            screen_source.PlaySEMSoundEffect(orig, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override float GetCurrentBulletDamage()
        {

            return GetComponent(spell_source,1) * spell_cast_data.base_damage_modifier;
        }

        public override void FinalizeSetup()
        {
            // Scaling happens before the body is created, so the body is built at the reduced
            // size.
            current_bullet_size *= current_fraction;
            damage *= current_fraction;
            visual_scale *= current_fraction;
            CreateStandardBody(Category.Cat11);
            body.Position = orig;
            SetDirectionRotationStandard(direction_rads);
            base.FinalizeSetup();
            // Set only after base.FinalizeSetup has run.
            immune_to_forces = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (body == null || remove_me) { return false; }

            // A victim hit does not end the echo; only a wall hit does.
            if (StandardBulletCollisionVictimCheck(b))
            {
                (b.Body.UserData as Updatable).OnHit(this);

            }
            // The split is spawned from the current body position before Die removes this echo.
            if (StandardBulletCollisionWallCheck(b, true))
            {
                Fraction();
                Die(true);
            }
            return false;
        }

        /// <summary>
        /// Splits the echo into more echoes
        /// </summary>
        private void Fraction()
        {
            //If above a certain size, split the bullet into smaller bullets.
            if (current_fraction > 0.25f)
            {
                //Left Spawn
                float direction_rads = UberLibrary.uber_Misc.GetRadiansFromVector(-direction) + (float)(Math.PI / 4);
                // The child spawns 0.3 units along its own direction. That direction is this
                // echo's reversed direction turned by +45°.
                Vector2 spawn = UberLibrary.uber_Misc.GetDirectionVectorFromRadians(direction_rads) * 0.3f + body.Position;
                Spell_BitingEchoes_Bullet newB = new Spell_BitingEchoes_Bullet(spell_source, spawn, direction_rads, -1,spell_cast_data);
                // The fraction must be set before FinalizeSetup, which is where the size and
                // damage get scaled by it.
                newB.current_fraction = current_fraction * fraction_amount;
                newB.fraction_amount = fraction_amount;
                newB.FinalizeSetup();
                spell_source.bullets.Add(newB);
                //Right Spawn
                direction_rads = UberLibrary.uber_Misc.GetRadiansFromVector(-direction) - (float)(Math.PI/4);
                spawn = UberLibrary.uber_Misc.GetDirectionVectorFromRadians(direction_rads) * 0.3f + body.Position;
                newB = new Spell_BitingEchoes_Bullet(spell_source, spawn, direction_rads, -1,spell_cast_data);
                newB.current_fraction = current_fraction * fraction_amount;
                newB.fraction_amount = fraction_amount;
                newB.FinalizeSetup();
                spell_source.bullets.Add(newB);
            }
        }
    }
}
