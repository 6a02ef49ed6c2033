/*
 * Defines a spinning projectile that starts at its spell owner's body, is pushed in the given
 * direction when finalized and carries a small white light. Its spin is only visual: rot grows
 * each update and is used as the sprite rotation in Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Krypton.Lights;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells {
    class Spell_Throwing_Star_Bullet : Bullet {
        float rot;

        public Spell_Throwing_Star_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(356, unique_id_override, source, cast_data) {
            this.CreateStandardBodyExt(Category.Cat3, this.spell_source.owner.body.Position);
            this.SetDirectionRotationStandard(direction_radians);
            this.LoadLight(this.screen_source, this.screen_source.mLightTexture, 10f, Color.White, 5f, 1f, ShadowType.Illuminated, true, true);
            this.apply_force_when_finalized = true;
        }

        public override void Update(RunersTime time) {
            base.Update(time);
            // Adds 0.1 radians per update, so a full turn takes about 63 updates; the physics
            // body's rotation is not touched.
            this.rot += 0.1f;
        }

        public override void Draw(RunersTime time) {
            base.Draw(time);
            if(this.body != null && this.destroy_me != true && this.remove_me != true) {
                this.screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(this.screen_source.Camera.View));
                // The origin is the texture center (integer halves), so the sprite spins about its
                // middle.
                this.screen_source.ScreenManager.SpriteBatch.Draw(this.spell_source.texture1, this.MyPositionInPixels, null, Color.White, this.rot, new Vector2(this.spell_source.texture1.Width / 2, this.spell_source.texture1.Height / 2), 1f, SpriteEffects.None, 0f);
                this.screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
