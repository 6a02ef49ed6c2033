/*
 * Defines an invisible-hit token bullet. Every 0.2 seconds while it has a body, it drops a Lights
 * Nova bullet near its current position, moving in the token's own direction, and plays the fire
 * sound at the token's launch point. It dies on touching a body in Cat1. CollisionEvent always
 * returns false, which makes Farseer ignore the contact, so the token passes through what it
 * touches.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Lights_Nova_Bullet_Token : Bullet
    {
        /// <summary>
        /// TimeSpan.Zero marks that the spawn timer has not started yet.
        /// </summary>
        private TimeSpan last_light_place_time = TimeSpan.Zero;
        /// <summary>
        /// The spawn point is kept so every drop's sound plays there rather than at the token's
        /// current place.
        /// </summary>
        private Vector2 origin = Vector2.Zero;
        public Spell_Lights_Nova_Bullet_Token(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(63, unique_id_override, source, cast_data)
	    {
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            origin = this.body.Position;
            this.apply_force_when_finalized = true;
	    }

        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Only bodies in Cat1 end the token; every other contact is ignored.
            if (b.Body.CollisionCategories == Category.Cat1)
            {
                this.Die();
            }
            return false;
        }

        public override void Die()
        {
            // The remove_me guard makes repeated Die calls clean the body only once.
            if (!remove_me)
            {
                CleanBody();
                remove_me = true;
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The timer starts at the first update, not at construction, so the first drop comes
            // 0.2 seconds after that update.
            if (last_light_place_time == TimeSpan.Zero)
            {
                last_light_place_time = time.gameTime;
            }
            if (body != null && uber_Misc.has_time_expired(0.2f, last_light_place_time, time))
            {
                last_light_place_time = time.gameTime;
                // The fourth argument gives each drop a random pitch offset.
                screen_source.PlaySEMSoundEffect(origin, spell_source.s_fire, spell_source.s_fire_volume, Globals.RandomFloat() - 0.5f, spell_source.s_fire_cooldown);
                // Each drop is jittered by a small random offset around the token's position.
                Vector2 pos = this.body.Position + new Vector2(Globals.RandomFloat(0.1f) - 0.05f, Globals.RandomFloat(0.1f) - 0.05f);
                Spell_Lights_Nova_Bullet bullet = new Spell_Lights_Nova_Bullet(spell_source, pos, -1, spell_cast_data);
                // The dropped bullet reuses the token's direction and cast data, so it continues
                // along the token's line.
                bullet.direction = direction;
                bullet.FinalizeSetup();
                spell_source.bullets.Add(bullet);
            }
        }
    }
}
