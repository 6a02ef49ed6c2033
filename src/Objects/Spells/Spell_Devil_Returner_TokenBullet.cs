/*
 * A bullet that flies outward, spawns a companion bullet, then homes back to its spell's owner.
 * After 2 time units from firing, each update pulls it toward the owner with a force and speed cap
 * that both grow. It dies once it comes close enough to the owner.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using LanritroMisc = UberLibrary.uber_Misc;

namespace Runers.Objects.Spells
{
    class Spell_Devil_Returner_TokenBullet : Bullet
    {
        Vector2 force_direction;
        float rotation;

        /// <summary>
        /// Grows by 0.01 each homing update and scales the pull force, the speed cap and the catch
        /// radius at once.
        /// </summary>
        float homing_power = 1;

        public Spell_Devil_Returner_TokenBullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(409, unique_id_override, source, cast_data)
        {
            // force_direction is a quarter turn (PiOver2) from direction_radians.
            force_direction = LanritroMisc.GetDirectionVectorFromRadians(direction_radians + MathHelper.PiOver2);
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);

            apply_force_when_finalized = true;
            use_particle_trail = false;
            // Each token spawns one Spell_DevilReturner_Bullet at a random angle, passing this
            // bullet to it, and adds it to the spell's bullets.
            Spell_DevilReturner_Bullet bp = new Spell_DevilReturner_Bullet(spell_source, this, Globals.RandomFloat(MathHelper.TwoPi), -1, spell_cast_data);
            bp.FinalizeSetup();
            spell_source.bullets.Add(bp);
        }

        public override void Die(bool expired)
        {
            // Forwards expired as true to the base whatever the caller passed.
            base.Die(true);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Homing starts only after 2 units since fire_time and only while this body, the owner
            // and the owner's body all exist. After 100 homing updates homing_power is 2: the
            // force is 2/3 of base_bullet_speed, the speed cap is 3 times base_bullet_speed, and
            // the catch radius is 4.
            if (body != null && spell_source.owner != null && spell_source.owner.body != null && LanritroMisc.has_time_expired(2, fire_time, time))
            {
                this.ApplyForce(LanritroMisc.GetVectorToVector(body.Position, spell_source.owner.body.Position), homing_power * base_bullet_speed / 3);
                this.EnforceMaxSpeed(base_bullet_speed * homing_power * 1.5f);
                if (Vector2.Distance(body.Position, spell_source.owner.body.Position) < homing_power * homing_power)
                {
                    Die(true);
                }
                homing_power += .01f;
            }
        }
    }
}
