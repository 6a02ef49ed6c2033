/*
 * Implements a spell bullet with data id 311 that moves in bursts. It travels for move_time, stops
 * dead, waits pause_time, then picks a new heading toward the nearest potential victim within 100
 * (or a random heading if none is found) and pushes off again. Speed and damage come from spell
 * components 1 and 0, scaled by the cast data.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using Krypton;
using Krypton.Lights;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Media;
using ProjectMercury.Emitters;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
namespace Runers.Objects.Spells
{
    class Spell_LivingAir_Bullet : Bullet
    {

        /// <summary>
        /// Game time at which the current move phase started. Both phase checks measure from this
        /// value.
        /// </summary>
        TimeSpan last_move_time = TimeSpan.Zero;
        bool moving = true;
        /// <summary>
        /// Length of each move phase. The pause phase ends at move_time + pause_time after
        /// last_move_time.
        /// </summary>
        float move_time = .6f;
        float pause_time;
        public Spell_LivingAir_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(311, unique_id_override, source, cast_data)
        {
            // The body starts at the owner's body position.
            CreateStandardBodyExt(Category.Cat3, spell_source.owner.body.Position);
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.White, 5.0f, 1.0f, ShadowType.Illuminated, true, true);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            last_move_time = screen_source.time.gameTime;
            // pause_time is read from component 2 once here, so later component changes do not
            // affect this bullet.
            pause_time = GetComponent(spell_source, 2);
        }
        public override float GetCurrentBulletSpeed()
        {
            // Component 1 times the cast's bullet_speed. For example, 4 × 1.5 gives 6.
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_speed;
        }
        public override float GetCurrentBulletDamage()
        {
            // Component 0 times the cast's base_damage_modifier. For example, 10 × 0.8 gives 8.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                // The two checks are separate ifs, not if/else. On the frame a move ends, the
                // pause check also runs, so a pause_time of 0 or less relaunches the bullet in
                // that same frame.
                if (moving)
                {
                    if (uber_Misc.has_time_expired(move_time, last_move_time, time))
                    {
                        moving = false;
                        // The body stops completely for the pause.
                        body.ResetDynamics();
                    }
                }
                if (!moving)
                {
                    // With move_time 0.6 and pause_time 0.4, a bullet launched at time t stops at
                    // t+0.6 and relaunches at t+1.0, and last_move_time becomes t+1.0.
                    if (uber_Misc.has_time_expired(move_time + pause_time, last_move_time, time))
                    {
                        last_move_time = time.gameTime;
                        moving = true;
                        // 100 is passed as the search range. Only types from
                        // GetPotentialEntityVictimTypes are considered.
                        Updatable b = screen_source.current_room.FindNearestUpdatable(body.Position, 100, GetPotentialEntityVictimTypes());
                        if (b != null)
                        {
                            direction = uber_Misc.GetVectorToVector(body.Position, b.body.Position);
                        }
                        else
                        {
                            direction = uber_Misc.GetDirectionVectorFromRadians(Globals.RandomFloat((float)(Math.PI * 2)));
                        }
                        // The rotation is matched to the new direction before the force is
                        // applied, so the sprite faces where it moves.
                        body.Rotation = uber_Misc.GetRadiansFromVector(direction);
                        ApplyForce(direction, base_bullet_speed);
                    }
                }
            }
        }
    }
}
