/*
 * Fires a glowing bullet drawn with its own sprite, which turns with the body, and pushes it along
 * its direction on every update. Its damage and push come from the source spell's components.
 * Component 0 times the cast's damage modifier gives the damage, and component 1 divided by 3
 * gives the per-update force.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_Hasty_Glow_Bullet : Bullet
    {
        Sprite sprite;
        /// <summary>
        /// Stays −1 until the constructor sets it from component 1.
        /// </summary>
        float force = -1;

        public Spell_SpeedBoss1_Hasty_Glow_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(412, unique_id_override, source, cast_data)
        {
            // The texture is loaded through the content manager each time a bullet is constructed.
            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/hasty_glow"));

            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 9, Color.Goldenrod, 5, 3, Krypton.Lights.ShadowType.Occluded,
                true, true);
            screen_source.PlaySEMSoundEffect(body.Position, source.s_fire, source.s_fire_volume, source.s_fire_cooldown);

            apply_force_when_finalized = true;
            // A component 1 of 9 gives a push of 3 on every update.
            force = GetComponent(spell_source, 1) / 3f;
            custom_movespeed = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // A component 0 of 20 with a damage modifier of 1.5 deals 30.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            if (body != null)
            {
                Vector2 pos = MyPositionInPixels;
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));
                // The sprite is drawn at 0.4 scale around its origin and uses the body's rotation.
                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, pos,
                    null, Color.White,
                    body.Rotation,
                    sprite.Origin, 0.4f, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me)
            {
                // The push is applied again on every update while the bullet is not removed.
                ApplyForce(direction, force);
            }
        }
    }

}
