/*
 * A bullet that weaves as it flies. On top of its normal motion, a side force pushes it every
 * update. That force starts opposite the travel direction, turned by a random angle. Every 0.3
 * seconds it flips, is turned again at random and grows stronger. Damage and duration come from
 * the spell's components, and the bullet asks for a network update every step.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;

using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;

using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_WispyWonder_Bullet : Bullet
    {
        Vector2 force_direction;
        /// <summary>
        /// Starts at 20% of base speed and grows by 0.03 with each flip, for example to 0.29 after
        /// three flips.
        /// </summary>
        float force_multiplier = 0.2f;
        TimeSpan force_direction_timer = TimeSpan.Zero;

        public Spell_WispyWonder_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.WispyWonderBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            step_network_update = true;
        }

        public override void FinalizeSetup()
        {
            // Reads direction, which the constructor set, so this must run after it.
            force_direction = -direction;
            // Subtracting π/4 centers the random turn on zero, so the push tilts to either side of
            // straight back.
            uber_Misc.RotateDirectionVector(ref force_direction, (Globals.RandomFloat((float)Math.PI / 2) - (float)Math.PI / 4));

            base.FinalizeSetup();
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage is the spell's first component times the cast's damage modifier.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDuration()
        {
            // Duration is the spell's second component times the spell's own bullet duration.
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The push applies on every update, not only when the direction changes.
            ApplyForce(force_direction, base_bullet_speed * force_multiplier);

            if (uber_Misc.has_time_expired(0.3f, force_direction_timer, time))
            {
                // Restarting the timer from the current time spaces the flips 0.3 seconds apart.
                force_direction_timer = time.gameTime;
                // Negating before turning makes the push swing back and forth, not drift one way.
                force_direction = -force_direction;
                uber_Misc.RotateDirectionVector(ref force_direction, (Globals.RandomFloat((float)Math.PI / 2) - (float)Math.PI / 4));
                force_multiplier += 0.03f;
            }
        }
    }
}
