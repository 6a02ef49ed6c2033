/*
 * Spinning hatchet projectile using bullet template 310. It spawns at the caster's position with a
 * light and the fire sound, moves in the given direction once finalized, and draws the spell's
 * texture1 turned by its own spin rather than by the body's rotation.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Hatchet_Bullet : Bullet
    {
        float rotation;
        int rot_dir = 1;

        public Spell_Hatchet_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(310, unique_id_override, source, cast_data)
        {
            CreateStandardBodyExt(Category.Cat11, spell_source.owner.body.Position);
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.White, 5f, 1, Krypton.Lights.ShadowType.Illuminated, true, true);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            // Either 1 or -1, chosen once per bullet; Update multiplies the 0.17 spin step by it.
            rot_dir = Globals.RandomInt(2) == 0 ? 1 : -1;
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            // Drawing also stops once the bullet is destroyed or flagged for removal, even while
            // the body still exists.
            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), 0.8f, SpriteEffects.None, 0.0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Visual only: 0.17 rad per update is about a full turn every 37 updates, and the
            // physics body's rotation is unchanged.
            rotation += 0.17f * rot_dir;
        }
    }
}
