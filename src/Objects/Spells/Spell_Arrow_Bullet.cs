/*
 * Defines an arrow bullet that spawns at its spell owner's position and flies in the given
 * direction with a white light and the spell's fire sound. It draws the spell's texture rotated
 * with the body. Setting apply_force_when_finalized defers the launch force until the bullet is
 * finalized.
 */
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Krypton.Lights;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Arrow_Bullet : Bullet
    {
        public Spell_Arrow_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(307, unique_id_override, source, cast_data)
        {
            // Requires spell_source.owner and its body to exist, since the new body is placed at
            // the owner's position.
            CreateStandardBodyExt(Category.Cat3, spell_source.owner.body.Position);
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 15f, Color.White, 5f, 1, ShadowType.Illuminated, true, true);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            // Draws only while the body exists and is not flagged for destruction or removal.
            if (body != null && !destroy_me && !remove_me)
            {
                // Drawing happens in its own SpriteBatch pass with the camera transform, centered
                // on the texture's midpoint at half scale.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), .5f, SpriteEffects.None, 0f);
                screen_source.ScreenManager.SpriteBatch.End();

            }
        }
    }
}
