/*
 * Defines a wandering flame projectile and a chain-lightning spell. The flame bullet drifts,
 * leaves a placer object behind it every 0.05 seconds, turns by a random angle at random
 * intervals, and dies on hitting a wall. Spell_ChainLightning registers its sounds and hit
 * particles and, when ready, fires one bullet from the owner's position and rotation.
 */
using System;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_WanderingFlames_Bullet : Bullet
    {
        TimeSpan last_lay_time = TimeSpan.Zero; //we lay little placers down as we go
        TimeSpan last_direction_check = TimeSpan.Zero;

        /// <summary>
        /// Seconds until the next turn; it starts at 0.5 and is re-rolled with RandomFloat(0.8f)
        /// after each turn.
        /// </summary>
        float dir_change_wait_time = 0.5f;
        public Spell_WanderingFlames_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(116, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDuration()
        {
            // Duration and speed both scale the spell's base values by a component factor, index 0
            // for duration and index 1 for speed.
            return GetComponent(spell_source, 0) * spell_source.GetCurrentBulletDuration();
        }


        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_speed;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Only wall contacts end the bullet; Die(true) runs when
            // StandardBulletCollisionWallCheck reports one.
            if (StandardBulletCollisionWallCheck(b, false))
                Die(true);
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (remove_me)
                return;
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, this.MyPositionInPixels, visual_scale);

            if (uber_Misc.has_time_expired(0.05f, last_lay_time, time))
            {
                last_lay_time = time.gameTime;
                Spell_WanderingFlames_Buff_Placer placer = new Spell_WanderingFlames_Buff_Placer(spell_source as Spell_WanderingFlames, this.body.Position, -1, spell_cast_data);

                placer.FinalizeSetup();
                screen_source.objects.Add(placer);
            }

            // Seeds the turn timer on the first update, so the first turn is timed from when the
            // bullet started updating rather than from zero game time.
            if (last_direction_check == TimeSpan.Zero)
                last_direction_check = time.gameTime;
            if (uber_Misc.has_time_expired(dir_change_wait_time, last_direction_check, time))
            {
                last_direction_check = time.gameTime;
                dir_change_wait_time = Globals.RandomFloat(0.8f);

                // New heading = current angle + RandomFloat(π) − π/2; for example, a draw of π/4
                // turns the heading by −π/4, and a draw of π/2 keeps it unchanged.
                stored_direction = uber_Misc.GetDirectionVectorFromRadians(uber_Misc.GetRadiansFromVector(direction) + Globals.RandomFloat((float)Math.PI) - (float)Math.PI/2);
                // ResetDynamics clears the body's existing velocity and forces before
                // RecalculateStats runs with the new stored direction.
                body.ResetDynamics();
                RecalculateStats();
            }
        }
    }
    class Spell_ChainLightning : Spell
    {
        public Spell_ChainLightning(Updatable owner, bool setup, int unique_id_override)
            : base(80, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.07f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }

        public override float Shoot()
        {

            // Nothing is fired and 0 is returned unless the readiness check passes.
            if (!CheckReadyAndApplybuffs(true))
                return 0f;
            Spell_ChainLightning_Bullet bullet = new Spell_ChainLightning_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);

            bullet.FinalizeSetup();

            bullets.Add(bullet);
            return this.GetCurrentGlobalCooldown();
        }
    }
}
