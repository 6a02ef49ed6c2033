/*
 * Defines the hail projectile: a Cat3 physics bullet drawn with its own sprite. The constructor
 * loads the texture, creates and positions the body, sets its rotation from the given direction
 * and plays the source spell's fire sound. Draw renders the sprite at the body's position and
 * rotation through the camera transform.
 */
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.SamplesFramework;

using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_Hail_Bullet : Bullet
    {
        Sprite sprite;

        public Spell_GlobuleBoss_Hail_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(254, unique_id_override, source, cast_data)
        {
            sprite = new FarseerPhysics.SamplesFramework.Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/hail_bullet"));
            
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            // The body must already exist before its rotation and direction are set.
            SetDirectionRotationStandard(direction_radians);

            // The sound settings come from the owning spell, so every hail bullet uses that
            // spell's fire sound, volume and cooldown.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // The flag is set at the end of the constructor, and nothing else is done to start the
            // bullet here.
            apply_force_when_finalized = true;
        }

        public override void Draw(RunersTime time)
        {
            // After the body is gone nothing is drawn, so a bullet that has been removed skips
            // rendering.
            if (body != null)
            {
                // Each bullet opens and closes its own SpriteBatch pass with the camera view
                // transform. The Draw call must stay between Begin and End.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels, null, Color.White, body.Rotation, sprite.Origin, 1.5f, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
