/*
 * A short-lived melee bullet that stays on its caster for 0.3 seconds. Its body is a rectangle
 * pinned to the owner's position and turned by a fixed step on every update, so it sweeps around
 * the caster. Every update it aims the trail emitters along the blade and fires particles near it.
 * The sprite is drawn from the owner's position so that it pivots at the caster. Hits play a sound
 * and ignore walls, and on-hit targets receive the ice sword buff.
 */
using System;
using Runers.Utilities;
using Runers.Objects;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;


namespace Runers.Objects.Spells
{
    class Spell_Ice_Sword_Bullet : Bullet
    {
        public Spell_Ice_Sword_Bullet(Spell source, float direction_radians, int unique_id_override,SpellCastData cast_data)
            : base(34, unique_id_override, source, cast_data)
        {
            // Registering the buff here means every target this blade hits gets the ice sword
            // buff.
            this.applies_on_hit.Add(new Spell_Ice_Sword_Buff(this));

            body = BodyFactory.CreateBody(screen_source.World);
            // The rectangle is offset by half its length along x, so one end sits at the body
            // origin. Rotating the body therefore swings the blade around the caster.
            FixtureFactory.AttachRectangle(2.8f*visual_scale, 0.6f*visual_scale, 1, new Vector2(1.4f*visual_scale, 0), body);
            body.IsStatic = false;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;

            

            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            // The body is turned a quarter turn back from the aim direction. Draw and the emitters
            // add pi/2 back to get the blade's visual angle.
            body.Rotation = direction_radians - (float)Math.PI / 2;

            SetBodyPosition();
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // Forces are ignored so that knockback cannot pull the blade off the caster.
            this.immune_to_forces = true;
        }
        public override float GetCurrentBulletDamage()
        {
            // Damage is component 0 of the spell scaled by the cast's damage modifier. For
            // example, 10 × 1.5 gives 15.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        public override bool CollisionEvent(Fixture A, Fixture B, Contact contact)
        {
            return CollisionEventSoundOnHitNoWalls(A,B,contact);
        }
        public override void Draw(RunersTime time)
        {
            if (spell_source.owner != null && body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                // The sprite origin is the texture's bottom centre, placed at the owner's pixel
                // position, so the blade extends outward from the caster.
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, spell_source.owner.MyPositionInPixels, null, Color.White, body.Rotation + (float)Math.PI / 2, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height), visual_scale, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
        public override void Update(RunersTime time)
        {
            // The fire time is captured on the first update rather than at construction. The 0.3
            // second lifetime therefore counts from the first frame.
            if (fire_time == TimeSpan.Zero)
                fire_time = time.gameTime;
            if (remove_me)
                return;
            // Once 0.3 seconds have passed, the bullet dies as expired and skips the rest of the
            // update.
            if (uber_Misc.has_time_expired(.3f, fire_time, time))
            {
                 Die(true);
                 return;
            }
            if (body != null)
            {
                // The spin step is applied per update, not scaled by elapsed time.
                body.Rotation += 0.1805513f;
                if (spell_source.owner != null && spell_source.owner.body != null)
                    body.Position = spell_source.owner.body.Position;
            }

            // Buffs are handled first. Then emitters 0 and 1 of the trail are aligned with the
            // blade and their height is scaled by visual_scale.
            HandleBuffs(time);

            ((((screen_source.GetPEMEmitter(spell_source.particle_trail))[0]) as RectEmitter).Rotation) = body.Rotation + (float)Math.PI / 2;
            ((((screen_source.GetPEMEmitter(spell_source.particle_trail))[1]) as RectEmitter).Rotation) = body.Rotation + (float)Math.PI / 2;

            ((((screen_source.GetPEMEmitter(spell_source.particle_trail))[0]) as RectEmitter).Height) = 50 * visual_scale;
            ((((screen_source.GetPEMEmitter(spell_source.particle_trail))[1]) as RectEmitter).Height) = 50 * visual_scale;

            // The particles are triggered 2 units along the body's rotation, rotated again about
            // the body position, and then converted to pixels.
            screen_source.TriggerPEMParticle(spell_source.particle_trail, ConvertUnits.ToDisplayUnits(uber_Misc.RotateAboutOrigin(body.Position + uber_Misc.GetDirectionVectorFromRadians(body.Rotation)*2, body.Position, body.Rotation)),visual_scale);

            HandleRoomBounds();
        }
    }
}
