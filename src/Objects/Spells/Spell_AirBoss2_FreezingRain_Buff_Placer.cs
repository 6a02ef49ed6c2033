/*
 * Implements the moving freezing-rain cloud. It shrinks on every update and drops slowing puddles
 * behind it. The circle fixture loses 0.01 of radius per Update call, not scaled by elapsed time.
 * Visual scale follows the ratio of the current radius to the starting radius. Once the radius
 * drops below 0.3, the placer dies. While alive, it emits the cloud particle on every update. At
 * most once per 0.2 s of game time, it also spawns a slow-buff puddle at its position, sized to
 * its current radius.
 */
using System;
using UberLibrary;
using Runers.Objects;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;



namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_FreezingRain_Buff_Placer : BuffPlacer
    {
        float base_visual_scale = 1;
        float base_radius = 1;
        TimeSpan last_lay_time = TimeSpan.Zero;
        public Spell_AirBoss2_FreezingRain_Buff_Placer(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(71, spell_source, spell_source.screen_source, unique_id_override, cast_data) {
            applies_on_contact.Add(new Spell_AirBoss2_FreezingRain_Buff(this));
            this.SetDirectionRotationStandard(direction_radians);
            this.SetBodyPosition();
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            this.apply_force_when_finalized = true;
            // The starting scale and radius are captured once here, after the body exists, so
            // Update can scale proportionally.
            this.base_visual_scale = this.visual_scale;
            this.base_radius = ((CircleShape)body.FixtureList[0].Shape).Radius;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (remove_me == false && body != null)
            {
                CircleShape c = ((CircleShape)body.FixtureList[0].Shape);
                c.Radius = c.Radius - 0.01f;
                // Example: a base radius of 1 gives 0.5 after 50 updates, so visual_scale is half
                // of base_visual_scale.
                visual_scale = base_visual_scale * (((CircleShape)body.FixtureList[0].Shape).Radius / base_radius);
                // Starting from radius 1, this trips after about 71 updates, when the radius falls
                // near 0.29.
                if (((CircleShape)body.FixtureList[0].Shape).Radius < 0.3)
                {
                    Die();
                }
                else
                {
                    screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, this.MyPositionInPixels, visual_scale);
                    if (UberLibrary.uber_Misc.has_time_expired((float)0.2, last_lay_time, time))
                    {
                        last_lay_time = time.gameTime;
                        Spell_AirBoss2_FreezingRain_SlowBuff_Placer ls = new Spell_AirBoss2_FreezingRain_SlowBuff_Placer(spell_source, body.Position, -1, spell_cast_data);
                        // Size must be set before FinalizeSetup, because the puddle's
                        // FinalizeSetup copies it into its fixture radius.
                        ls.size = ((CircleShape)body.FixtureList[0].Shape).Radius;
                        ls.FinalizeSetup();
                        screen_source.objects.Add(ls);
                    }
                }
            }
        }
    }
}
