/*
 * Fires a sprite bullet that is driven by a force each update instead of the standard move speed.
 * The constructor builds a Cat3 body, aims it, plays the fire sound and reads the push strength
 * from component 1. Damage is component 0 times the cast's base damage modifier, and Draw renders
 * the sprite at 0.4 scale in its own camera-transformed batch.
 */
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Hasty_Glow_Bullet : Bullet
    {
        private Sprite sprite;
        /// <summary>
        /// Holds -1 only until the constructor replaces it with component 1.
        /// </summary>
        private float force = -1f;
        public Spell_Hasty_Glow_Bullet(Spell source, float direction_radians, int unique_id_override,SpellCastData cast_data)
            : base(58, unique_id_override, source, cast_data)
        {
            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/hasty_glow"));
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                                             spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            force = GetComponent(spell_source, 1);
            custom_movespeed = true;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Draw(RunersTime time)
        {
            // Nothing is drawn once the body is gone; the batch is begun and ended here so the
            // camera transform applies to this sprite alone.
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,
                                                              Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels,null,Color.White,body.Rotation,
                                                             sprite.Origin, 0.4f, SpriteEffects.None, 0);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Skipped when base.Update has marked the bullet for removal.
            if(!remove_me)
                ApplyForce(direction,force);
        }
    }
}
