/*
 * Spawns a trail of nova bullets behind a moving token. The token bullet flies from the caster
 * and, every 0.2 seconds while it still has a body, drops a new nova bullet near its current
 * position and adds it to the spell's bullet list. The token dies on touching a Cat1 body. The
 * dropped bullets take their size from spell component 1 and their damage from component 0, and
 * both are scaled by the cast's base damage modifier.
 */
using System;
using Runers.Framework;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;


namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_Lights_Nova_Bullet_Token : Bullet
    {
        TimeSpan last_light_place_time = TimeSpan.Zero;

        Vector2 origin = Vector2.Zero;


        public Spell_FinalBoss_Lights_Nova_Bullet_Token(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(370, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            // Fixed at spawn, so every drop sound below plays here at the launch point, not where
            // the token has moved to.
            origin = body.Position;

            apply_force_when_finalized = true;
            duration = 100f;
        }

        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.duration;
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat1)
            {
                Die();
            }

            return false;      
        }

        public void Die()
        {
            // This guard lets Die run more than once, so CleanBody runs only once even if several
            // contacts report in the same step.
            if(!remove_me)
            {
                CleanBody();
                remove_me = true;
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // TimeSpan.Zero marks a token that has not started; stamping the first update's time
            // makes the first drop come 0.2 s later rather than at once.
            if (this.last_light_place_time == TimeSpan.Zero)
            {
                last_light_place_time = time.gameTime;
            }

            if (body != null)
            {
                if (uber_Misc.has_time_expired(0.2f, last_light_place_time, time))
                {
                    last_light_place_time = time.gameTime;


                    screen_source.PlaySEMSoundEffect(origin, spell_source.s_fire, spell_source.s_fire_volume, Globals.RandomFloat() - 0.5f, spell_source.s_fire_cooldown);
                    // Each axis is jittered by RandomFloat(0.1f) - 0.05f, so successive drops are
                    // spread slightly around the token's position instead of landing exactly on
                    // it.
                    Vector2 alt_position = body.Position + new Vector2(Globals.RandomFloat(0.1f) - 0.05f, Globals.RandomFloat(0.1f) - 0.05f);
                    Spell_FinalBoss_Lights_Nova_Bullet bullet = new Spell_FinalBoss_Lights_Nova_Bullet(source: spell_source, position: alt_position, unique_id_override: -1, cast_data: spell_cast_data);
                    // Copied before FinalizeSetup so the new bullet is finalized with the token's
                    // heading.
                    bullet.direction = direction;
                    bullet.FinalizeSetup();
                    spell_source.bullets.Add(bullet);

                }
            }
        }
    }

    class Spell_FinalBoss_Lights_Nova_Bullet : Bullet
    {
        public Spell_FinalBoss_Lights_Nova_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data) : base(370, unique_id_override, source, cast_data)
        {
         

            CreateStandardBodyExt(FarseerPhysics.Dynamics.Category.Cat3, position);

            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
        }

        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
    }
}
