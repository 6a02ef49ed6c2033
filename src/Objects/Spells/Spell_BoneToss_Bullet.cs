/*
 * Builds a bone projectile that flies along the given angle, with a little random inaccuracy, and
 * is drawn spinning. Update turns a private draw angle by 0.17 radians per update, in a direction
 * chosen at random when the bone is created. Draw renders the spell's texture1 at that angle, on
 * top of the base drawing. The physics body's rotation is set once from the direction and does not
 * follow the drawn spin.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Krypton.Lights;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_BoneToss_Bullet : Bullet
    {
        /// <summary>
        /// The body starts at the owner's body position in collision category Cat3.
        /// </summary>
        public Spell_BoneToss_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(306, unique_id_override, source, cast_data)
        {
            CreateStandardBodyExt(Category.Cat3, spell_source.owner.body.Position);
            // After the direction is set from the angle, ApplyAccuracy with 0.1 skews it slightly,
            // and the body is rotated to face the skewed direction.
            SetDirectionRotationStandard(direction_radians);
            //Introduces a bit of inacurracy in bone toss,
            //just for weirdness :)
            direction = ApplyAccuracy(direction, 0.1f);
            //Yes, i know, there is no animation,
            //but it's good to introduce some "rotation"
            //to a spinning bone
            if (body != null)
                body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
            // A light, and a fire sound played at the bullet's position, are attached when the
            // bone is created rather than when it is finalized.
            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.White, 5, 1, ShadowType.Illuminated);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            // RandomInt(2) decides the spin: 0 gives clockwise-positive turning (1), anything else
            // negative (-1).
            rot_dir = Globals.RandomInt(2) == 0 ? 1 : -1;
        }

        /// <summary>
        /// Draw-only angle in radians, separate from body.Rotation.
        /// </summary>
        float rotation = 0;
        int rot_dir = 1;
        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            if (body != null && !destroy_me && !remove_me)
            {
                // Opens its own SpriteBatch pass with the camera transform, so the sprite lines up
                // with the world. It draws the texture at 0.3 scale, centered on its own middle,
                // and is skipped once the body is gone or the bullet is marked destroyed or
                // removed.
                screen_source.ScreenManager.SpriteBatch.Begin(
                    SpriteSortMode.Deferred,
                    null,
                    null, null, null, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White,
                    rotation , new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2),
                    0.3f,
                    SpriteEffects.None, 0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
        public override void Update(RunersTime time)
        {
            // At 0.17 per update, the bone turns once fully (about 6.28 radians) roughly every 37
            // updates.
            base.Update(time);
            //Turn bone girly turny :)
            rotation += 0.17f * rot_dir;
        }

    }
}
