/*
 * Projectile that spins while it flies and splits into shards on impact. Its damage is spell
 * component 2 times the cast's damage modifier. When it dies without expiring, it plays the
 * explode sound and spawns five Spell_Dark_Crystal_Shard_Bullets fanned around its travel
 * direction. Draw renders the spell's texture1 with its own spin angle, which Update advances
 * every frame.
 */
#region File Description
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

using Runers.ScreenSystem;

using Runers;
using Runers.Objects;

using Runers.Utilities;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;

using UberLibrary;

#endregion

namespace Runers.Objects.Spells
{
    class Spell_Dark_Crystal_Bullet : Bullet
    {
        /// <summary>
        /// Angle used only for drawing; it is separate from the physics body's rotation.
        /// </summary>
        float rotation = 0;
        /// <summary>
        /// Each bullet gets its own random spin rate from Globals.RandomFloat(0.1f), which is added
        /// once per Update.
        /// </summary>
        float rotation_gain = 0;

        public Spell_Dark_Crystal_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(44, unique_id_override, source, cast_data)
        {
            // Cat3 is one of the categories that Enemy_Stonides.SeparationEvent handles as
            // bullets.
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            rotation_gain = Globals.RandomFloat(0.1f);
        }

        public override float GetCurrentBulletDamage()
        {
            // Needs spell_cast_data to be non-null.
            return GetComponent(spell_source, 2)  * spell_cast_data.base_damage_modifier;
        }

        /// <summary>
        /// Make the bullet dissapear.
        /// </summary>
        public override void Die(bool expired)
        {
            // Stops a second Die call from spawning another set of shards.
            if (remove_me)
                return;
            // An expired bullet vanishes silently, with no sound and no shards.
            if (!expired)
            {
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume);
                // With c = component 1, the shard offsets are i*c - 2c for i = 0 to 4, so c = 15
                // gives -30, -15, 0, 15 and 30 degrees around the flight direction.
                for (int i = 0; i < 5; i++)
                {
                    Spell_Dark_Crystal_Shard_Bullet b = new Spell_Dark_Crystal_Shard_Bullet(spell_source, uber_Misc.GetRadiansFromVector(direction) 
                        + MathHelper.ToRadians(i * GetComponent(spell_source, 1) - (GetComponent(spell_source, 1) * 2)), unique_instance_id, spell_cast_data);
                    // Shards start at this bullet's position; they are placed before FinalizeSetup
                    // and added to the spell's bullets list.
                    b.body.Position = body.Position;
                    b.FinalizeSetup();
                    spell_source.bullets.Add(b);
                }
            }
            // The body is cleaned only after the loop above has read its position.
            remove_me = true;
            CleanBody();
        }

        /// <summary>
        /// Draw the bullet.
        /// </summary>
        /// <param name="time"></param>
        public override void Draw(RunersTime time)
        {
            // Skips drawing once the body is gone or the bullet is marked for removal.
            if (body != null && !destroy_me && !remove_me)
            {
                // Each bullet opens and closes its own SpriteBatch with the camera transform.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(
                   screen_source.Camera.View));
                // The origin is the center of the texture, so the sprite spins in place; it is
                // drawn at half size times visual_scale.
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, this.MyPositionInPixels, null, Color.White, rotation,
                    new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), 0.5f * visual_scale, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        /// <summary>
        /// Update the bullet.
        /// </summary>
        /// <param name="time"></param>
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The spin grows by a fixed step per update, so its visible speed follows the update
            // rate.
            rotation += rotation_gain;
        }

    }
}
