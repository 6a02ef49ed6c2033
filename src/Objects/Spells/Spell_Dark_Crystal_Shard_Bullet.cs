/*
 * A small spinning shard: a standard body in Cat11, launched when finalized, and silent on hit.
 * Update advances a visual angle by a step chosen at random for each shard, and Draw uses that
 * angle instead of the body's rotation. Die only flags removal and frees the body, with no
 * explosion or sound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Dark_Crystal_Shard_Bullet : Bullet
    {
        #region basics
        /// <summary>
        /// This angle is for drawing only and is never applied to the physics body.
        /// </summary>
        float rotation = 0;
        float rotation_gain;
        public Spell_Dark_Crystal_Shard_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(45, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
            // The step is fixed per shard and added once per update, so the spin speed depends on
            // how often updates run.
            rotation_gain = Globals.RandomFloat(0.3f);
        }
        #endregion

        #region overrides

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Hits go through the shared handler, but with no hit sound.
            return CollisionEventNoSoundOnHit(a, b, c);
        }

        public override void Die(bool expired)
        {
            // This guard prevents freeing the body twice.
            if (remove_me) return;
            remove_me = true;
            CleanBody();
        }

        public override void Draw(RunersTime time)
        {
            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture2, MyPositionInPixels, null, Color.White,
                    rotation, new Vector2((spell_source.texture2.Width / 2), (spell_source.texture2.Height / 2)), 1f * visual_scale, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }


        public override void Update(RunersTime time)
        {
            base.Update(time);
            rotation += rotation_gain;
        }
        #endregion
    }
}
