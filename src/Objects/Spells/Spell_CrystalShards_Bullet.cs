/*
 * A crystal shard whose physics body is built from its texture's outline. It plays a sound when it
 * strikes a victim or a wall, and when it dies it explodes in an area. CollisionEvent relies on
 * the standard victim and wall checks. Die triggers the explosion particle and sound, then runs
 * AOEHit with PerformAOE as the callback for each target, and only then frees the body. Draw
 * renders the texture centred and turned to match the body, and duration and damage scale with
 * spell components 1 and 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_CrystalShards_Bullet : Bullet
    {
        #region basics

        Texture2D tex;
        /// <summary>
        /// The explosion radius passed to AOEHit, in the same world units as body.Position.
        /// </summary>
        float base_radius = 2.8f;
        public Spell_CrystalShards_Bullet(Spell source, float direction_radians, Texture2D texture, int unique_id_override, SpellCastData cast_data)
            : base(155, unique_id_override, source, cast_data)
        {
            tex = texture;
            // The collision shape comes from the texture, so tex must be assigned first. The
            // handler, category and UserData set below let contacts route back to this bullet.
            body = uber_Misc.CreateBodyFromTexture(tex, screen_source, current_density);
            body.IsStatic = false;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat3;
            body.UserData = this;
            body.Restitution = 0.1f;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
        }
        #endregion

        #region overrides

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDuration()
        {
            // Component 1 scales the spell's own duration: 0.5 against a spell duration of 4 gives
            // 2.
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // The || short-circuits, so the wall check, called here with true, runs only when the
            // victim check fails. The sound plays if either check passes.
            if (StandardBulletCollisionVictimCheck(b)
                || StandardBulletCollisionWallCheck(b,true))
            {
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);
                return true;
            }
            return false;
        }

        /// <summary>
        /// AOEHit calls this for each target it finds. It applies the hit, then, if the target is
        /// still alive and has a body, gives it an impulse along the shard-to-target vector with
        /// strength current_density * 5.
        /// </summary>
        public void PerformAOE(Updatable source, Updatable target)
        {
            target.OnHit(this);
            if (target.remove_me == false && target.body != null)
            {
                Vector2 direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                target.body.ApplyLinearImpulse(Vector2.Multiply(direction, current_density * 5), body.Position);
            }
        }

        public override void Die(bool expired)
        {
            // This guard makes Die run only once, so the explosion and area hit cannot repeat.
            if (remove_me) return;
            screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, 1);
            // This runs before CleanBody because it needs body.Position.
            uber_Misc.AOEHit(screen_source, this, body.Position, base_radius, PerformAOE, GetPotentialAllVictimTypes());
            remove_me = true;
            CleanBody();
        }

        public override void Draw(RunersTime time)
        {
            // Nothing is drawn once the body is gone or the bullet is flagged for destruction or
            // removal.
            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(tex, MyPositionInPixels, null, Color.White, body.Rotation,
                    new Vector2(tex.Width / 2, tex.Height / 2), 1f, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
        #endregion
    }
}
