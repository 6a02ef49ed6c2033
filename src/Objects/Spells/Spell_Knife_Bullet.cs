/*
 * Throws a knife bullet of type 210 that turns into a pickup when it dies. Setup reads the
 * pickup's lifetime from component 0 and a randomised flight time from component 1. Damage is
 * component 2 times the cast's base damage modifier, and Die leaves a Pickup_Knife at the bullet's
 * last position and rotation.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Knife_Bullet : Bullet
    {
        Sprite sprite;
        float pickup_duration;
        public Spell_Knife_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(210, unique_id_override, source, cast_data)
        {
            // The knife texture is loaded through the content manager for each bullet.
            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/knife"));

            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            pickup_duration = GetComponent(spell_source, 0);
            // Flight time is 0.5 s plus a random amount bounded by component 1; a draw of 0.3
            // gives 0.8 s.
            duration = 0.5f + Globals.RandomFloat(GetComponent(spell_source, 1));
        }


        #region post-setup changes
        #endregion post-setup changes

        #region bullet performance changes
        /// <summary>
        /// A component 2 of 4 with a modifier of 1.5 gives 6 damage.
        /// </summary>
        public override float GetCurrentBulletDamage() { return GetComponent(spell_source, 2) * spell_cast_data.base_damage_modifier; }
        #endregion bullet performance changes

        #region collision
        #endregion collision

        #region update
        #endregion update

        public override void Die(bool expired)
        {
            // The remove_me check lets Die run only once, so a second call cannot spawn a second
            // pickup.
            if (remove_me)
                return;

            if (body != null)
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_pitch, spell_source.s_explode_cooldown);
            Pickup_Knife p = new Pickup_Knife(spell_source, pickup_duration, -1);
            p.CreatePhysicalObject(body.Position, body.Rotation);
            screen_source.objects.Add(p);
            // The bullet is marked removed before CleanBody releases the body; its position and
            // rotation were read above while the body still existed.
            remove_me = true;
            CleanBody();
        }

        #region draw
        public override void Draw(RunersTime time)
        {
            // Nothing is drawn once the body has been cleaned.
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels, null,
                        Color.White, body.Rotation, sprite.Origin, 1.5f, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
        #endregion draw
    }
}
