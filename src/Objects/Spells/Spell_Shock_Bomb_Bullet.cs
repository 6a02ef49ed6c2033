/*
 * Fires a spinning bomb bullet that, when it dies, plays an explosion sound and releases four
 * explosion bullets in a cross. It collides through the standard victim and wall checks and draws
 * its own sprite, rotated with its body.
 */
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Shock_Bomb_Bullet : Bullet
    {

        float base_radius;

        public Spell_Shock_Bomb_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(338, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Restitution = 0.1f;
            // Low restitution and a linear damping of 1 make the bomb barely bounce and slow down
            // as it travels.
            body.LinearDamping = 1.0f;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // Force is applied on launch for any owner that is not a bombadier; a bombadier owner
            // gets it only while its behaviour manager is in the wander behaviour.
            if (!(spell_source.owner is Enemy_Bombadier) || (spell_source.owner as Enemy_Bombadier).bm.current_behavior == (spell_source.owner as Enemy_Bombadier).behavior_0_Wander)
            {
                apply_force_when_finalized = true;
            }

            LoadLight(screen_source, screen_source.mLightTexture, 20, Color.LightBlue, 2f, 1f, Krypton.Lights.ShadowType.Illuminated);
            // A random start angle and a torque between −30 and 30 give each bomb its own spin.
            body.Rotation = Globals.RandomFloat(MathHelper.TwoPi);
            body.ApplyTorque(Globals.RandomFloatBetween(-30f, 30f));
            base_radius = 4f;

        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            //victim check
            if (StandardBulletCollisionVictimCheck(b)) return true;

            if (StandardBulletCollisionWallCheck(b)) return true;

            return false;
        }


        public override void Die(bool expired)
        {
            // This guard stops a second call from spawning another set of explosion bullets.
            if (remove_me) return;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode2, spell_source.s_explode2_volume, spell_source.s_explode2_cooldown);

            for (int i = 0; i < 4; i++)
            {
                // i·π/2 gives the angles 0, π/2, π and 3π/2, one explosion bullet per quarter
                // turn. Each bullet is finalized and added to the spell's bullet list.
                Spell_Shock_Bomb_Explosion_Bullet bm = new Spell_Shock_Bomb_Explosion_Bullet(spell_source, body.Position, (float)i * MathHelper.PiOver2, -1, spell_cast_data);
                bm.FinalizeSetup();
                spell_source.bullets.Add(bm);
            }

            remove_me = true;
            CleanBody();
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            if (body != null)
            {
                if (!destroy_me && !remove_me)
                {
                    // Draws in its own sprite batch pass with the camera's view transform,
                    // centring the texture on the body.
                    screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                    screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), visual_scale, SpriteEffects.None, 0);
                    screen_source.ScreenManager.SpriteBatch.End();
                }
            }
        }
    }
}
