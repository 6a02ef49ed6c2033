/*
 * Implements a boomerang-like bullet that follows an eleven-point looping path and winds back its
 * spell's fire_time when it strikes a victim. The constructor picks a random spin side, places the
 * body and launches along the aim rotated by 65 times that side. FinalizeSetup then negates the
 * path for side -1 and restores the unrotated aim before the base setup runs. Any hit ends the
 * bullet through Die.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using Microsoft.Xna.Framework.Content;
using ProjectMercury.Renderers;
using ProjectMercury;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_Bolterang_Bullet : Bullet
    {
        #region Private Members
        /// <summary>
        /// Seconds taken off the spell's fire_time for each victim hit, read once from spell
        /// component 1 in the constructor.
        /// </summary>
        float cooldown_reduction_time;
        /// <summary>
        /// Unrotated aim, swapped back into direction by FinalizeSetup after the constructor has
        /// used the rotated launch vector.
        /// </summary>
        Vector2 forwards_direction;
        /// <summary>
        /// Sprite angle in degrees; it grows by 30 on each Draw call and is converted to radians
        /// when drawn.
        /// </summary>
        int degree_rotation;
        float saved_direction_radians;
        #endregion

        #region Public Members
        /// <summary>
        /// The constructor replaces a random draw of 0 with -1 and keeps any other draw. A value of
        /// -1 selects the negated path in FinalizeSetup.
        /// </summary>
        public int spinDirection = 1;
        #endregion

        #region Constructor
        public Spell_Bolterang_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(26, unique_id_override, source, cast_data)
        {
            saved_direction_radians = direction_radians;
            spinDirection = Globals.RandomInt(2);
            if (spinDirection == 0)
            {
                spinDirection = -1;
            }
            // The body must exist before SetBodyPosition runs and before the fire sound plays,
            // because the sound is played at body.Position.
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_pitch, spell_source.s_fire_cooldown);
            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            direction = source.owner.ApplyAccuracy(direction, source.owner.GetCurrentAccuracy());
            // The launch vector is the aim with accuracy spread applied, then rotated by 65 *
            // spinDirection. A spin of -1 therefore turns it by -65 instead of +65.
            direction = UberLibrary.uber_Misc.RotateAboutOrigin(direction, Vector2.Zero, 65 * spinDirection);
            forwards_direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            cooldown_reduction_time = GetComponent(spell_source, 1);
            AddPathPoint(0, 0, 1f);
            AddPathPoint(-2f, -1.5f, 1f);
            AddPathPoint(-2.5f, -2.5f, 1f);
            AddPathPoint(-2.5f, -4f, 0.9f);
            AddPathPoint(-1f, -5f, 0.8f);
            AddPathPoint(-0, -5.4f, 0.8f);
            AddPathPoint(1f, -5f, 0.9f);
            AddPathPoint(2.5f, -4f, 1f);
            AddPathPoint(2.5f, -2.5f, 1f);
            AddPathPoint(2f, -1.5f, 1f);
            AddPathPoint(0, 0, 0.5f);
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public override float GetCurrentBulletDamage()
        {
            // For example, a component 0 value of 12 with a base_damage_modifier of 1.5 gives 18
            // damage.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        public override void FinalizeSetup()
        {
            if (spinDirection == -1)
            {
                // Only spin -1 negates the path points, using the flags true and false, so the two
                // spin sides follow different paths.
                NegatePathPoints(true, false);
            }
            direction = forwards_direction;
            base.FinalizeSetup();
        }
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                // Moves fire_time earlier by cooldown_reduction_time seconds; a value of 0.5
                // shifts it back half a second on each hit.
                spell_source.fire_time = spell_source.fire_time - TimeSpan.FromSeconds(cooldown_reduction_time);
                Die(false);
                return true;
            }
            // Wall contacts also end the bullet, but they leave fire_time unchanged.
            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }
            return false;
        }
        public override void Die(bool expired)
        {
            // This guard stops a second Die call from replaying the effects or cleaning the body
            // again.
            if (remove_me)
            {
                return;
            }
            if (expired == false)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, this.visual_scale);
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, this.visual_scale);
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, this.visual_scale);
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, 0);
            }
            remove_me = true;
            CleanBody();
        }
        public override void Draw(RunersTime time)
        {
            degree_rotation += 30 * 1;
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
            screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, MathHelper.ToRadians(degree_rotation), new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), 1f, SpriteEffects.None, 0f);
            // The overlays get a fresh random angle and a random scale from
            // Globals.RandomFloat(0.5f) every frame, so they flicker around the spinning sprite.
            screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture2, MyPositionInPixels, null, Color.Yellow, Globals.RandomFloat(MathHelper.TwoPi), new Vector2(spell_source.texture2.Width / 2, spell_source.texture2.Height / 2), Globals.RandomFloat(0.5f), SpriteEffects.None, 0f);
            screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture2, MyPositionInPixels, null, Color.White, Globals.RandomFloat(MathHelper.TwoPi), new Vector2(spell_source.texture2.Width / 2, spell_source.texture2.Height / 2), Globals.RandomFloat(0.5f), SpriteEffects.None, 0f);
            screen_source.ScreenManager.SpriteBatch.End();
        }
        #endregion
    }
}
