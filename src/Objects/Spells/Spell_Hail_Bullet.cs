/*
 * Defines a bullet drawn as one sprite. The constructor loads the texture, builds, places and
 * rotates the body, plays the source spell's fire sound there and requests force on finalization;
 * size and density scale spell components by cast data.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_Hail_Bullet : Bullet
    {
        Sprite sprite;

        public Spell_Hail_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base(19, unique_id_override, source, cast_data)
        {
            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/hail_bullet"));
            // The body must exist before it is positioned and rotated, and the sound reads
            // body.Position, so this order matters.
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            // apply sounds
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        /// <summary>
        /// Both multiply a source spell component by a cast data value, so cast_data must not be
        /// null here.
        /// </summary>
        public override float GetCurrentBulletDensity() { return base.GetComponent(spell_source, 1) * spell_cast_data.bullet_density; }
        public override float GetCurrentBulletSize() { return base.GetComponent(spell_source, 0) * spell_cast_data.bullet_size; }

        public override void Draw(RunersTime time)
        {
            // Without a body nothing is drawn; otherwise a separate batch uses the camera
            // transform and draws at 1.8 times visual_scale (a visual_scale of 1 gives 1.8),
            // rotated with the body.
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels, null, Color.White, body.Rotation, sprite.Origin, 1.8f * visual_scale, SpriteEffects.None, 0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
