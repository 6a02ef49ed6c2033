/*
 * A straight-flying bullet created at its caster's position on Cat3, with a light and a fire
 * sound. After the base draw, it draws its own sprite in an extra sprite batch pass that uses the
 * camera transform.
 */
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using Krypton;
using Krypton.Lights;
using Runers.Utilities;
namespace Runers.Objects.Spells
{
    class Spell_Ranger_Bullet : Bullet
    {
        public Spell_Ranger_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(298, unique_id_override, source, cast_data)
        {
            CreateStandardBodyExt(Category.Cat3, spell_source.owner.body.Position);
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 5f, 1f, ShadowType.Illuminated, true, true);
            screen_source.PlaySEMSoundEffect(body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                // The sprite is centered on its middle, rotated with the body and drawn at half of
                // visual_scale; the integer halves mean a 33 by 17 texture gets the origin (16,
                // 8).
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), 0.5f * visual_scale, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
