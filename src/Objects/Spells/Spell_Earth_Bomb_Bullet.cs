/*
 * A thrown bomb that bursts into a ring of destructible rocks when it dies. The constructor gives
 * it a lightly bouncing, damped body with a random rotation and spin. Its collision handler
 * reports true for victims and walls but does not end the bomb itself. Die plays the explosion and
 * places up to eight Destructible_CaveRock16 objects on a circle around the bomb, skipping points
 * outside the room. PerformAOE hits a target and pushes it while it survives with a body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using ProjectMercury.Emitters;
using System.Windows.Forms;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Framework;
using Runers.Utilities;
using System.Linq;
using ProjectMercury.Renderers;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Earth_Bomb_Bullet : Bullet
    {
        float base_radius;

        public Spell_Earth_Bomb_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(328, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Restitution = 0.1f;
            body.LinearDamping = 1f;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                spell_source.s_fire_cooldown);

            // Any other owner launches the bomb with force. An Enemy_Bombadier only does so while
            // its current behavior is behavior_0_Wander.
            if (!(spell_source.owner is Enemy_Bombadier) || (spell_source.owner as Enemy_Bombadier).bm.current_behavior == (spell_source.owner as Enemy_Bombadier).behavior_0_Wander)
            {
                apply_force_when_finalized = true;
            }

            LoadLight(screen_source, screen_source.mLightTexture, 20, Color.LightBlue, 2, 1, ShadowType.Illuminated, true, true);

            // Scales the explosion particle. At 1.5 times this value it also sets the rock ring
            // radius, which is 6 units for 4.
            base_radius = 4;

            body.Rotation = Globals.RandomFloat(MathHelper.TwoPi);

            // A random torque between -30 and 30 gives each bomb its own spin.
            body.ApplyTorque(Globals.RandomFloatBetween(-30,30));
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b) || StandardBulletCollisionWallCheck(b, true))
            {
                return true;
            }
            return false;
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            // OnHit is applied first. Force is only applied if the target was not removed and
            // still has a body.
            target.OnHit(this);
            if (!target.remove_me && target.body != null)
            {
                //apply remainder of force from self to target
                Vector2 explosiveVector = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                ApplyForceToTarget(target, true);
            }
        }

        public override void Die(bool expired)
        {
            // A second call to Die does nothing.
            if (remove_me)
            {
                return;
            }

            screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, base_radius);

            //play sound effect
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, 0);

            int num_earth = 8;

            for (int k = 0; k < num_earth; k++)
            {
                // 360 / num_earth is integer division and gives 45. Rocks are placed at 0°, 45°
                // and so on up to 315°.
                Vector2 position = uber_Misc.PointOnCircle(body.Position, MathHelper.ToRadians(k * (360 / num_earth)), base_radius * 1.5f);
                // A point is skipped unless InsideRoomBounds accepts it with a 0.5 margin. The
                // camera shakes once per rock placed.
                if (screen_source.current_room.InsideRoomBounds(position, 0.5f) == true)
                {
                    // Each rock is loaded, finalized and has its drop table cleared before being
                    // added to the screen's objects.
                    Destructible_CaveRock16 dcr = new Destructible_CaveRock16(screen_source, position, -1);
                    dcr.LoadContent();
                    dcr.FinalizeSetup();
                    dcr.ClearDropTable();
                    screen_source.objects.Add(dcr);

                    screen_source.TriggerPEMParticle(spell_source.particle_explosion2, ConvertUnits.ToDisplayUnits(position));

                    screen_source.TriggerCameraShake(3, 0.5f, true);
                }
            }

            // remove_me is set before CleanBody, so the guard above blocks re-entry.
            remove_me = true;
            CleanBody();
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            // Draws texture1 centred on the body with the body's rotation. It is drawn only while
            // the body exists and the bomb is not removed or destroyed.
            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), visual_scale, SpriteEffects.None, 0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
