using System;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Blowout's zone: every 0.1 s it pulls the caster's foes within its radius toward its
    /// centre, and when it dies it blasts everything in that radius outward.
    /// </summary>
    class Spell_Blowout_Buff_Placer : BuffPlacer
    {
        private float force;
        private float radius;
        private TimeSpan last_tick = TimeSpan.Zero;

        /// <summary>
        /// Never fired: the blast hands it to OnHit so each hit deals the spell's damage.
        /// </summary>
        private Spell_Blowout_Bullet bullet;

        public Spell_Blowout_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base((int)Enums.MasterBuffPlacerList.BlowoutBuffPlacer, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            body.Position = position;

            // Component 0 is the pull strength; component 1 the radius of the pull and the blast.
            force = GetComponent(spell_source, 0);
            radius = GetComponent(spell_source, 1);

            bullet = new Spell_Blowout_Bullet(spell_source, -1, spell_cast_data);
            bullet.CleanLight();

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (remove_me)
                return;

            screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);

            if (uber_Misc.has_time_expired(0.1f, last_tick, time))
            {
                uber_Misc.AOEHit(screen_source, this, body.Position, radius, PerformSuctionAOE, spell_source.GetPotentialEntityVictimTypes());
                last_tick = time.gameTime;
            }
        }

        public void PerformSuctionAOE(Updatable source, Updatable target)
        {
            target.ApplyForce(-uber_Misc.GetVectorToVector(body.Position, target.body.Position), force);
        }

        public override void Die()
        {
            // The blast needs the body, so it goes off before base.Die removes it, and only once.
            if (!remove_me)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion2, MyPositionInPixels, visual_scale);
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                uber_Misc.AOEHit(screen_source, this, body.Position, radius, PerformBlastAOE, spell_source.GetPotentialAllVictimTypes());
            }

            base.Die();
        }

        public void PerformBlastAOE(Updatable source, Updatable target)
        {
            Vector2 direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
            bullet.direction = direction;

            if (target.OnHit(bullet))
                target.ApplyForce(direction, force * 10);
        }
    }
}
