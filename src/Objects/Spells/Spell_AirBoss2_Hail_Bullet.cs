/*
 * Spawns a projectile drawn as a rotated hail sprite with a short-lived blue light. The
 * constructor builds and places the physics body, sets its heading and plays the source spell's
 * fire sound. It also asks for force to be applied at finalization. Draw then renders the sprite
 * at the body's position and rotation.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;

using Runers.Framework;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_Hail_Bullet : Bullet
    {
        Sprite sprite;
        public Spell_AirBoss2_Hail_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(345, unique_id_override, source, cast_data)
        {
            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/hail_bullet"));

            CreateStandardBody(Category.Cat3);
            SetBodyPosition();

            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 20f, Color.CornflowerBlue, 2, 1.3f);
            // The expiry period is set only when a light was actually created.
            if (light != null)
            {
                light.expire_period = .2f;
            }

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            // Drawing stops once the body is gone. The sprite uses its own Begin/End pair with the
            // camera transform and is scaled by 1.8 times visual_scale.
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels, null, Color.White, body.Rotation, sprite.Origin, 1.8f * visual_scale, SpriteEffects.None, 0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
