/*
 * A short-lived sword sweep that spins around its caster. The constructor builds its own
 * rectangular body on collision category Cat11, aims and places it, and plays the spell's fire
 * sound. Update keeps the body on the owner's position while turning it, aligns and triggers the
 * trail particles, and removes the bullet 0.3 s after its first update. Draw paints the spell's
 * texture at the owner, rotated to match the body.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Media;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_LightSword_Bullet : Bullet
    {
        #region Initialization
        public Spell_FallenPaladins_LightSword_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(277, unique_id_override, source, cast_data)
        {
            body = BodyFactory.CreateBody(screen_source.World);
            // The 2.8 by 0.6 rectangle is centred 1.4 along the body's x axis, so at visual_scale
            // 1 it runs from the body origin out to 2.8 and the blade pivots at one end.
            FixtureFactory.AttachRectangle(2.8f * visual_scale, 0.6f * visual_scale, 1, new Vector2(1.4f * visual_scale, 0), body);
            body.IsStatic = false;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;

            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            // The body rotation is the aim minus 90 degrees. Draw and the trail add 90 degrees
            // back, so the sprite and the emitters start at the aimed angle.
            body.Rotation = direction_radians - MathHelper.PiOver2;
            SetBodyPosition();

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }
        #endregion
        #region Collision
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // The bool goes back to Farseer's OnCollision, where false cancels the contact.
            return CollisionEventSoundOnHitNoWalls(a, b, c);
        }
        #endregion
        public override void Draw(RunersTime time)
        {
            // Drawing needs both the owner, whose pixel position anchors the sprite, and the body,
            // whose rotation turns it.
            if (spell_source.owner != null && body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));
                // The origin is the texture's bottom centre, so the blade extends out from the
                // owner's position, scaled by visual_scale.
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, spell_source.owner.MyPositionInPixels, null,
                    Color.White, body.Rotation + MathHelper.PiOver2, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height), visual_scale, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            // The lifetime clock starts at the first Update, even for a bullet already marked for
            // removal.
            if (fire_time == TimeSpan.Zero) fire_time = time.gameTime;

            if (remove_me == true) return;

            // The bullet lives 0.3 s from that first Update, then dies and stops updating.
            if (uber_Misc.has_time_expired(0.3f, fire_time, time) == true)
            {
                Die(true);
                return;
            }
            if (body != null)
            {
                // The body turns 0.1805513 rad (about 10.3 degrees) each Update and then snaps to
                // the owner's position, so the sweep follows a moving caster.
                body.Rotation += 0.1805513f;
                if(spell_source.owner != null && spell_source.owner.body != null)
                {
                    body.Position = spell_source.owner.body.Position;
                }
            }
            HandleBuffs(time);
            
            (((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0] as RectEmitter).Rotation = body.Rotation + MathHelper.PiOver2;
            (((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[1] as RectEmitter).Rotation = body.Rotation + MathHelper.PiOver2 ;
            (((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0] as RectEmitter).Height = 50 * visual_scale;
            (((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[1] as RectEmitter).Height = 50 * visual_scale;
            // The trail fires at a point 2 units out along the body's rotation. That point passes
            // through uber_Misc.RotateAboutOrigin around the body, is converted to pixels, and the
            // trigger is scaled by visual_scale.
            screen_source.TriggerPEMParticle(spell_source.particle_trail, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(uber_Misc.RotateAboutOrigin(body.Position + uber_Misc.GetDirectionVectorFromRadians(body.Rotation) * 2, body.Position, body.Rotation)), visual_scale);

            HandleRoomBounds();
        }
    }
}
