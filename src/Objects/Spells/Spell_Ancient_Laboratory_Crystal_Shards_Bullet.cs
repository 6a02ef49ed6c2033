/*
 * Fires a crystal shard whose body is shaped from its texture and which gets a random speed and
 * lifetime. A hit on a victim or wall plays a sound. When the shard dies, it bursts over a 2.8
 * radius and hits and pushes each target found, before its body is cleaned. Draw skips the shard
 * once its body is gone or it is flagged for removal.
 */
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

using UberLibrary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using Krypton.Lights;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.DebugViews;

namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Crystal_Shards_Bullet : Bullet
    {
        Texture2D tex;

        float base_radius = 2.8f;

        public Spell_Ancient_Laboratory_Crystal_Shards_Bullet(Spell source, float direction_radians, Texture2D texture, int unique_id_override, SpellCastData cast_data)
            : base(242, unique_id_override, source, cast_data)
        {
            tex = texture;

            body = uber_Misc.CreateBodyFromTexture(tex, screen_source, current_density, 1f);
            body.IsStatic = false;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat3;
            // UserData points back to the shard, which lets collision handlers such as the
            // knight's SeparationEvent cast the body to Bullet.
            body.UserData = this;
            body.Restitution = 0.1f;

            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            // Each shard draws its own speed (40 to 90) and lifetime (0.9 to 1.6), so shards from
            // one cast spread out unevenly.
            base_bullet_speed = Globals.RandomIntBetween(40, 90);
            duration = Globals.RandomFloatBetween(0.9f, 1.6f);
            apply_force_when_finalized = true;

        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b) || StandardBulletCollisionWallCheck(b,true))
            {
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown );
                // Returning true keeps the physics contact; the shard is not ended here.
                return true;
            }
            else
                return false;
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            // OnHit runs first and may remove the target, which is why the push below is guarded.
            target.OnHit(this);

            if (!target.remove_me && target.body != null)
            {
                Vector2 direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                // The push scales with the shard's density: at density 1 the direction is
                // multiplied by 5, and at density 2 by 10.
                target.body.ApplyLinearImpulse(direction * (current_density * 5), body.Position);
            }
        }

        public override void Die(bool expired)
        {
            // This guard stops a second Die from replaying the effects on an already cleaned body.
            if (remove_me)
                return;

            screen_source.TriggerPEMParticle(spell_source.particle_explosion, this.MyPositionInPixels, visual_scale);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, 1);

            // AOEHit reads body.Position, so it must run before CleanBody.
            uber_Misc.AOEHit(screen_source, this, body.Position, base_radius, PerformAOE, GetPotentialAllVictimTypes());

            remove_me = true;
            CleanBody();
        }

        public override void Draw(RunersTime time)
        {
            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                screen_source.ScreenManager.SpriteBatch.Draw(tex, MyPositionInPixels, null, Color.White,
                    body.Rotation, new Vector2(tex.Width / 2, tex.Height / 2), 1f, SpriteEffects.None, 0f);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
