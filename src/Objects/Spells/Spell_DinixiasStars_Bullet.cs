/*
 * Spinning star bullet that carries a damage-over-time buff. On its first Die it swaps its moving
 * body for a static mask body built by the spell at component 1's scale, and it spawns a buff
 * placer at that spot. The next Update then removes the bullet, which makes removal a two-step
 * process spread across one update.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_DinixiasStars_Bullet : Bullet
    {
        /// <summary>
        /// Set by Die; the following Update cleans the body and sets remove_me.
        /// </summary>
        private bool expire_me;
        /// <summary>
        /// Spell component 1, read once at construction and passed to CreateMaskBody as its scale.
        /// </summary>
        private float scale_factor;

        #region Bullet Sprite
        Sprite sprite;
        /// <summary>
        /// Visual spin only, independent of the body's rotation.
        /// </summary>
        float rotation;
        #endregion

        public Spell_DinixiasStars_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(190, unique_id_override, source, cast_data)
        {
            this.applies_on_hit.Add(new Spell_DinixiasStars_DoTBuff(this));

            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/dinixia_star"));
            
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            this.apply_force_when_finalized = true;
            // The value is read after the body is set up and is kept even if the spell's
            // components change later.
            this.scale_factor = GetComponent(spell_source, 1);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Die(bool expired)
        {
            //if already being removed, ignore
            if (remove_me || expire_me)
            {
                return;
            }
            
            //remove the old body
            Vector2 point1= body.Position;
            float rot = body.Rotation;
            CleanBody();

            //create the mask representaiton body
            body = (spell_source as Spell_DinixiasStars).CreateMaskBody(scale_factor);
            // The body is static so it stays where the star stopped. Category 11 and UserData
            // pointing back to this bullet let collisions find it.
            body.IsStatic = true;
            body.OnCollision += new OnCollisionEventHandler(this.CollisionEventSoundOnHitNoWalls);
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;
            body.Position = point1;
            body.Rotation = rot;

            //create the buff placer

            Spell_DinixiasStars_Buff_Placer temp2 = new Spell_DinixiasStars_Buff_Placer(spell_source, body.Position, rot, -1, spell_cast_data);
            temp2.FinalizeSetup();
            screen_source.objects.Add(temp2);
            expire_me = true;
        }

        public override void Update(RunersTime time)
        {
            // The spin advances by 0.4 per update, including on the final one.
            this.rotation += 0.4f;
            if (this.expire_me)
            {
                // CleanBody runs again here on the mask body. The early return skips base.Update
                // for the bullet's last step.
                CleanBody();
                this.remove_me = true;
                return;
            }

            base.Update(time);
        }

        public override void Draw(RunersTime time)
        {
            //draw the sprite
            if (body != null)
            {
                // Drawn at the bullet's pixel position with the spin angle, at scale 1.5, in its
                // own sprite batch.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                this.screen_source.ScreenManager.SpriteBatch.Draw(
                    sprite.Texture,
                    this.MyPositionInPixels,
                    null,
                    Color.White,
                    this.rotation,
                    sprite.Origin,
                    1.5f,
                    SpriteEffects.None,
                    0.0f);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }

}
