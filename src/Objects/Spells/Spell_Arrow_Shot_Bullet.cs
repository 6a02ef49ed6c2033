/*
 * Fires the Arrow Shot spell's projectile: a Cat3 body placed by SetBodyPosition, aimed along the
 * given angle, lit by a small yellow light and launched by force on finalize. It plays the fire
 * sound when created and draws its own arrow sprite over the base drawing while it is alive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Arrow_Shot_Bullet : Bullet
    {
        public Spell_Arrow_Shot_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) :
            base(327, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            this.SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 9f, Color.Yellow, 1.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true, true);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            // The default particle trail is turned off; the arrow is shown only by the sprite
            // drawn in Draw.
            use_particle_trail = false;
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            // Skipped once the body is gone or the bullet is flagged for destruction or removal,
            // so no arrow stays on screen after impact.
            if (this.body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                // The sprite is drawn at half size and rotated with the body around its centre;
                // the origin uses integer halves, so a 33x9 texture pivots at (16, 4).
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), 0.5f, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
