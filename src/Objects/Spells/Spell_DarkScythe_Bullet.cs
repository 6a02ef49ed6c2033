/*
 * Spinning scythe projectile that steers itself by force on each update. At launch its angle gets
 * a small random spread and it receives a backward push. For the first half second it is pushed
 * along its launch direction, and after that along its current direction. It draws its own sprite
 * with an independent spin angle, and its hits apply a Dark Scythe buff.
 */
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Contacts;

using UberLibrary;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;

using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_DarkScythe_Bullet : Bullet
    {
        private Sprite sprite;
        private float rotation = 0; // used this for turning the scythe, because spawn rotation from spell doesn't work
        /// <summary>
        /// targeted_direction stores the launch direction after the random spread, for the first
        /// half second of steering.
        /// </summary>
        private Vector2 targeted_direction;

        private float force = -1;

        private int rotation_direction = 1;

        public Spell_DarkScythe_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.DarkScytheBullet, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_DarkScythe_Buff(this));

            sprite = new Sprite(this.screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/dark_scythe"));

            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            // RandomFloat(0.2) minus 0.1 spreads the angle by up to 0.1 radians either side. For
            // example, a roll of 0.05 tilts it by -0.05.
            this.SetDirectionRotationStandard(direction_radians + Globals.RandomFloat(0.2f) - 0.1f);
            targeted_direction = this.direction;
            // The opening push is backward, at four times bullet speed, before the steady forward
            // pushes in Update.
            ApplyForce(-this.direction, this.current_bullet_speed * 4);
            // force is component 1. Each update pushes with speed times force over 30, so speed 10
            // and force 6 give 2.
            force = GetComponent(this.spell_source, 1);
            rotation = Globals.RandomFloat(MathHelper.TwoPi);
            rotation_direction = Globals.RandomInt(2) == 0 ? -1 : 1;
            this.custom_movespeed = true;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override float GetCurrentBulletDamage()
        {
            return (GetComponent(this.spell_source, 0) * spell_cast_data.base_damage_modifier);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me)
            {
                // The spin grows by 0.42 radians per Update call regardless of elapsed time, so
                // the spin rate follows the update rate.
                rotation += 0.42f * 1;
                // Until 0.5 seconds after fire_time the push uses targeted_direction. After that
                // it uses this.direction.
                if (uber_Misc.has_time_expired(0.5f, this.fire_time, time))
                {
                    ApplyForce(this.direction, this.current_bullet_speed * force / 30.0f);
                }
                else
                {
                    ApplyForce(targeted_direction, this.current_bullet_speed * force / 30.0f);
                }
            }
        }

        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
                // A sprite batch is opened with the camera transform just for this draw. The
                // sprite is drawn at 1.5 scale about its origin, using rotation rather than the
                // body angle.
                this.screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                this.screen_source.ScreenManager.SpriteBatch.Draw(this.sprite.Texture, MyPositionInPixels, null, Color.White, rotation, this.sprite.Origin, 1.5f, SpriteEffects.None, 0.0f);
                this.screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
