/*
 * Builds a melee hammer projectile that stays on its caster's position, spins on every update and
 * is removed once its duration runs out or the caster's body is gone. Its physics body is a thin
 * handle plus a round head set out along the local Y axis. Each hit applies a Molten Hammer buff,
 * and the trail particle is emitted at the head's rotated position.
 */
using System;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Molten_Hammer_Bullet : Bullet
    {
        public Spell_Molten_Hammer_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(35, unique_id_override, source,cast_data)
        {
			// A new buff instance is made for each bullet, with this bullet as its source.
			applies_on_hit.Add(new Spell_Molten_Hammer_Buff(this));

            body = new Body(screen_source.World);
            // The handle is a rectangle 0.2 wide and 1.5 long, centred 0.75 out, so it runs from
            // the pivot to the head; every size is scaled by visual_scale.
            FixtureFactory.AttachRectangle(0.2f * visual_scale, 1.5f * visual_scale, 1, new Vector2(0, 0.75f)  * visual_scale, body, this);
            // The head circle sits at the far end of the handle, 1.5 out, so hits register at the
            // swinging tip.
            FixtureFactory.AttachCircle(0.4f * visual_scale, 1, body, new Vector2(0, 1.5f)  * visual_scale,this);

            body.IsStatic = false;
            // Collisions are routed to the CollisionEvent override, and UserData lets other bodies
            // find this bullet from a fixture.
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;
            SetBodyPosition();
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // Marked immune to forces because its position is set straight from the owner each
            // update.
            immune_to_forces = true;
            SetDirectionRotationStandard(direction_radians);
        }

        /// <summary>
        /// Damage is component 0 of the spell times the cast's base damage modifier; 10 with a
        /// modifier of 1.5 gives 15.
        /// </summary>
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return CollisionEventSoundOnHitNoWalls(a,b,c);
        }

        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                // The origin is the texture's bottom centre, so the sprite pivots at the owner's
                // position; subtracting Pi turns it to line up with the body, and it is drawn at
                // 0.6 of visual_scale.
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation - MathHelper.Pi, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height), 0.6f * visual_scale, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {

            // fire_time is taken from the first update, so the duration is counted from when the
            // bullet first updates, not from when it was built.
            if (fire_time == TimeSpan.Zero)
            {
                fire_time = time.gameTime;
            }

            if (remove_me == true)
            {
                return;
            }

            HandleBuffs(time);

            // Once the duration from fire_time has passed, the bullet dies as expired and skips
            // the rest of the update.
            if (uber_Misc.has_time_expired(duration,fire_time,time))
            {
                Die(true);
                return;
            }

            // A turn of 0.17 radians per update makes a full circle in about 37 updates (2π / 0.17
            // ≈ 36.96).
            body.Rotation -= 0.17f;

            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                // The hammer is placed on the owner each update instead of moving on its own.
                body.Position = spell_source.owner.body.Position;
                // The head offset (0, 1.5) is rotated about the body centre by the body's
                // rotation, turned into degrees, so the trail follows the spinning tip in display
                // units.
                screen_source.TriggerPEMParticle(spell_source.particle_trail, ConvertUnits.ToDisplayUnits(uber_Misc.RotateAboutOrigin(body.Position + new Vector2(0, 1.5f)  * visual_scale, body.Position, MathHelper.ToDegrees(body.Rotation))),visual_scale);
            }
            else
            {
                // Without an owner body there is nothing to follow, so the bullet dies as expired.
                Die(true);
            }

            HandleRoomBounds();
        }
    }
}
