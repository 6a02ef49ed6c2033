/*
 * Defines a glacial wall placed at a given position and angle that applies a
 * Spell_GlacialWall_Buff to anything in contact with it. The placer swaps its base body for a
 * static sensor rectangle in Cat6, one third as wide as it is long. While it lasts, it keeps
 * emitting a line of puddle particles along the wall. Size is component 1 times the cast's bullet
 * size, and lifetime is component 2 times the spell's bullet duration.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_GlacialWall_Buff_Placer: BuffPlacer
    {
        public Spell_GlacialWall_Buff_Placer(Spell spell_source, Vector2 position, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(48,spell_source,spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_GlacialWall_Buff(this));
            // The body made by the base class is disposed before the rectangle replaces it, so
            // only one body belongs to this placer.
            body.Dispose();
            // With a size of 3, the rectangle is 1 wide and 3 long.
            body = BodyFactory.CreateRectangle(screen_source.World, current_bullet_size / 3, current_bullet_size, 1);
            body.IsStatic = true;
            // As a sensor, the wall reports contact for the buff but does not physically block
            // anything.
            body.IsSensor = true;
            body.CollisionCategories = Category.Cat6;
            body.UserData = this; //This sets the body user data to this bullet, if you were using another system, this is where your ID can go.
            body.Position = position;
            SetDirectionRotationStandard(direction_radians);
        }

        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_size;
        }

        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 2) * spell_source.GetCurrentBulletDuration();
        }

        /// <summary>
        /// Stamped with the game time at each emission and passed back to has_time_expired with a
        /// zero interval as the emit gate.
        /// </summary>
        TimeSpan last_particle_tick = TimeSpan.Zero;
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me && uber_Misc.has_time_expired(0, last_particle_tick, time))
            {
                last_particle_tick = time.gameTime;
                (screen_source.GetPEMEmitter(spell_source.particle_placer_puddle)[0] as ProjectMercury.Emitters.LineEmitter).Angle = body.Rotation + MathHelper.PiOver2;
                (screen_source.GetPEMEmitter(spell_source.particle_placer_puddle)[0] as ProjectMercury.Emitters.LineEmitter).Length = 20 * current_bullet_size;
                (screen_source.GetPEMEmitter(spell_source.particle_placer_puddle)[0] as ProjectMercury.Emitters.LineEmitter).ReleaseQuantity = uber_Misc.Round(current_bullet_size * 2.8f);
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
            }
        }
    }
}
