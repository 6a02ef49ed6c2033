/*
 * A spinning star projectile that applies a damage-over-time buff on hit and leaves a lasting mark
 * where it ends. On Die it swaps its moving body for a static mask body at the same position and
 * rotation, spawns a buff placer there, and sets expire_me. The next Update then cleans up the
 * body and flags the bullet for removal. Draw renders the star sprite with its own spin,
 * independent of the body's rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Buffs;
using Forms = System.Windows.Forms;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Dinixias_Stars_Bullet : Bullet
    {
        /// <summary>
        /// Set once Die has run. It blocks a second Die and makes the next Update remove the
        /// bullet.
        /// </summary>
        bool expire_me;
        /// <summary>
        /// Scale passed to the spell's CreateMaskBody; always 1 here.
        /// </summary>
        float scale_factor;
        Sprite sprite;

        /// <summary>
        /// Visual spin only; it grows by 0.4 radians per Update and never touches the physics body.
        /// </summary>
        float rotation;

        public Spell_Phoenix_Matriarch_Dinixias_Stars_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.PhoenixMatriarchDinixiasStarsBullet, unique_id_override, source, cast_data) 
        {
            // Every target this bullet hits receives the dot buff.
            applies_on_hit.Add(new Spell_Phoenix_Matriarch_Dinixias_Stars_DotBuff(this));
            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/dinixia_star"));

            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            scale_factor = 1f;
        }

        public override void Die(bool expired)
        { 
            // Returns early if already dying or removed, so only one mask and one placer are ever
            // created.
            if(remove_me == true || expire_me == true)
            {
                return;
            }

            //Set body position of new stationary body(ie: match body to the mark tha will stay
            Vector2 pos = body.Position;
            // Position and rotation are read before CleanBody destroys the moving body, and then
            // copied onto the replacement.
            float rot = body.Rotation;

            //kill current body
            CleanBody();
            
            //note: force mask creation with scale
            body = ((Spell_Phoenix_Matriarch_Dinixias_Stars)spell_source).CreateMaskBody(scale_factor);
            // The replacement body is static in Cat11 and uses the no-walls handler, so walls
            // never trigger it.
            body.IsStatic = true;
            body.OnCollision += CollisionEventSoundOnHitNoWalls;
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;
            body.Position = pos;
            body.Rotation = rot;

            Spell_Phoenix_Matriarch_Dinixias_Stars_Buff_Placer placer =
            new Spell_Phoenix_Matriarch_Dinixias_Stars_Buff_Placer(spell_source, body.Position, rot, -1, spell_cast_data);
            // The placer receives the star's rotation and its original cast data, so the lasting
            // effect matches the shot.
            placer.FinalizeSetup();

            screen_source.objects.Add(placer);

            expire_me = true;
        }

        public override void Update(RunersTime time)
        {
            rotation += .4f;

            // The mask body lasts one Update at most, then is cleaned and the bullet removed;
            // base.Update is skipped on that tick.
            if (expire_me == true)
            {
                CleanBody();
                remove_me = true;
                return;
            }

            base.Update(time);
        }

        public override void Draw(RunersTime time)
        {
            // Draw is skipped when body is null. The sprite is drawn in its own SpriteBatch pass
            // with the camera transform, at 1.5x scale, rotated by the spin value.
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels, null, Microsoft.Xna.Framework.Color.White, rotation, sprite.Origin, 1.5f, SpriteEffects.None, 0f);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
