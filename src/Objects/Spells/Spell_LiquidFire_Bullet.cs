/*
 * Is a liquid-fire projectile that drops a LiquidFire buff placer on its position every 0.03
 * seconds while it lives. It dies on contact with a wall but never reports the contact as handled.
 * Die plays the explosion particle and sound only for a non-expired death, and the sound is
 * skipped for spill bullets. Die then marks the bullet for removal and releases its body.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Content;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_LiquidFire_Bullet : Bullet
    {
        /// <summary>
        /// When true, the explode sound is not played on death.
        /// </summary>
        public bool spill_bullet = false;
        /// <summary>
        /// Game time of the last placer drop; it starts at zero, so the first update after the
        /// first 0.03 seconds drops one.
        /// </summary>
        TimeSpan last_lay_time = TimeSpan.Zero;

        public Spell_LiquidFire_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(222, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);

            body.Position = origin;

            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
        }

        /// <summary>
        /// Returns false in every case, so the contact is never reported as handled.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Skips dropping placers once the base update or a collision has marked the bullet for
            // removal.
            if (remove_me)
                return;

            if (UberLibrary.uber_Misc.has_time_expired(0.03f, last_lay_time, time))
            {
                last_lay_time = time.gameTime;
                // Each placer gets the bullet's current position and the same cast data as the
                // bullet.
                Spell_LiquidFire_Buff_Placer placer = new Spell_LiquidFire_Buff_Placer(spell_source, this.body.Position, -1, spell_cast_data);
                placer.FinalizeSetup();
                screen_source.objects.Add(placer);
            }
        }

        public override void Die(bool expired)
        {
            // The guard keeps a second Die call from replaying effects or cleaning the body twice.
            if (remove_me)
                return;

            // An expired death (false path skipped) removes the bullet silently.
            if (!expired)
            {
                if (body != null)
                {
                    screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);
                }

                if (!spill_bullet)
                    screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
            }

            remove_me = true;
            CleanBody();
        }
    }
}
