/*
 * Fires a bullet that explodes repeatedly along its path instead of on contact. Update makes an
 * area hit, with a radius taken from spell component 0, every explosion_delay seconds and triggers
 * a particle and a sound each time. The bullet dies only when it hits a wall, and each burst calls
 * OnHit on every potential victim type within range.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ChainBurst_Bullet : Bullet
    {
        float explosion_delay;
        float current_radius;

        TimeSpan last_explosion_time = TimeSpan.Zero;

        public Spell_ChainBurst_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(107, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
            current_radius = GetComponent(spell_source, 0);
            // Component 2 divided by bullet speed, so faster bullets burst more often; a value of
            // 4 at speed 8 gives one burst every 0.5 s.
            explosion_delay = GetComponent(spell_source, 2) / spell_cast_data.bullet_speed;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Walls end the bullet; returning false for everything else lets it fly through other
            // bodies.
            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }
            return false;
        }

        public override void Die(bool expired)
        {
            if (!remove_me)
            {
                remove_me = true;
                CleanBody();
                return;
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me)
            {
                // On the first pass the last burst is backdated by half a delay, so the first
                // burst comes half an interval after firing: 0.25 s in the example above.
                if (last_explosion_time == TimeSpan.Zero) last_explosion_time = fire_time - TimeSpan.FromSeconds(explosion_delay / 2.0f);
                if (uber_Misc.has_time_expired(explosion_delay, last_explosion_time, time))
                {
                    last_explosion_time = time.gameTime;
                    // Taking a new id per burst means each burst reaches OnHit with a different
                    // unique_instance_id.
                    unique_instance_id = RoomController.NextBulletUniqueID();
                    uber_Misc.AOEFunction aoe_function = null;
                    aoe_function = delegate(Updatable source, Updatable target)
                    {
                        target.OnHit(this);
                    };
                    uber_Misc.AOEHit(screen_source, this, body.Position, current_radius, aoe_function, GetPotentialAllVictimTypes());
                    screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, GetExplosionScale(current_radius, 0));
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                }
            }
        }
    }
}
