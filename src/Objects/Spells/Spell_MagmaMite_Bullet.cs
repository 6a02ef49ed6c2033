/*
 * Creates a magma mite bullet that applies a magma mite buff on hit and draws itself with a
 * sprite. The constructor adds the buff, loads the texture and builds the standard body before
 * playing the cast sound. Draw opens and closes its own sprite batch with the camera transform.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using System.Windows.Forms;
using Runers;

namespace Runers.Objects.Spells {
    internal class Spell_MagmaMite_Bullet : Bullet {
        Sprite sprite;
        public Spell_MagmaMite_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base((int)Utilities.Enums.MasterBulletList.MagmaMiteBullet, unique_id_override, source, cast_data)
        {
            // The buff is added to the on-hit list at construction, so every hit from this bullet
            // applies it.
            applies_on_hit.Add(new Spell_MagmaMite_Buff(this, spell_cast_data));
            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/magma_mite"));
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The force is applied at finalize time, not here.
            apply_force_when_finalized = true;
        }

        public override void Draw(RunersTime time)
        {
            // Nothing is drawn while the body is null.
            if (body != null)
            {
                // The batch uses the camera's view scaled by the resolution matrix, so world
                // positions in pixels line up with the rest of the scene.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                // The sprite turns with the body around its origin and is drawn at 1.5 times its
                // size.
                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels, null, Color.White, body.Rotation, sprite.Origin, 1.5f, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
