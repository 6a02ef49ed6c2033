/*
 * A straight-flying spear bullet. It starts at origin facing direction_radians, carries a
 * goldenrod light and pushes itself along its direction with a constant force of 1.7 on every
 * update. Draw renders the spell's first texture centered on the body at half the visual scale,
 * turned a quarter turn from the body's rotation.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Ninja_Wall_Spear_Spell_Bullet : Bullet
    {
        float force = 1.7f;

        public Spell_Ninja_Wall_Spear_Spell_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(396, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            body.Position = origin;

            SetDirectionRotationStandard(direction_radians);

            //Krypton Lights
            LoadLight(screen_source, screen_source.mLightTexture, 9.0f, Color.Goldenrod, 5f, 3f, Krypton.Lights.ShadowType.Illuminated, true, true);

            apply_force_when_finalized = true;
            custom_movespeed = true;

        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Skipped once the bullet is flagged for removal, so a dying spear stops accelerating.
            if(!remove_me)
                ApplyForce(direction, force);
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            // Drawing needs a live body for position and rotation.
            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                // Adding PiOver2 lines the texture up with the flight direction. The origin is the
                // texture's center, and the scale is 0.5 * visual_scale.
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation + MathHelper.PiOver2, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), 0.5f * visual_scale, SpriteEffects.None, 0f);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
