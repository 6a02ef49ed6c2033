using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Bullet that explodes when it hits a victim or wall, or when its lifetime runs out, and then
    /// damages and pushes everything within its area radius.
    /// </summary>
    class Spell_FinalBoss_Crystal_Sphere_Bullet : Bullet
    {
        //Your Float goes Here.
        float base_radius;

        //But if you need custom data defined beforehand(like a float
        // or something I mean) it would go HERE. But, like, you really shouldn't
        // need that. Let's hope.
        public Spell_FinalBoss_Crystal_Sphere_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(368, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            body.Restitution = 0.1f;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire,
                spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            LoadLight(screen_source, screen_source.mLightTexture, 20f, Color.LightBlue, 2f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);
            // Cached once here so the particle scale in Die and the AOE range always use the same
            // radius.
            base_radius = GetAOERadius();

            // Each sphere lives between 75% and 135% of the base duration, so a volley doesn't all
            // burst at once.
            duration *= Globals.RandomFloatBetween(.75f, 1.35f);

            //Randomly fade.
            body.LinearDamping = Globals.RandomFloatBetween(0f, 1.7f);
        }

        //Let's you implement your own damage, based on the spell's components.
        // If you have a component direction -> damage, or something like that.
        public override float GetCurrentBulletDamage()
        {
            // Component 0 drives damage and component 1 drives the area radius; swapping the
            // indices swaps their roles.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public float GetAOERadius()
        {
            return GetComponent(spell_source, 1);
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b) || StandardBulletCollisionWallCheck(b, true))
            {
                return true;
            }
            return false;
        }

        //Called by UberLibrary.uber_Misc.AOEHit for everything in its range.
        // Hits the target and pushes it away.
        public void PerformAOE(Updatable source, Updatable target)
        {
            target.OnHit(this);
            // OnHit can kill or strip the target, so stop here before touching a body that may
            // already be gone.
            if (target.remove_me || target.body == null)
            {
                return;
            }
            else
            {
                Vector2 direction = UberLibrary.uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                ApplyForceToTarget(target, true);
            }
        }

        //At death, we trigger an explosion, play a sound effect, and call the AOE function.
        public override void Die(bool expired)
        {
            // Die can be reached from both a collision and expiry; this guard keeps the explosion
            // from firing twice.
            if (remove_me) { return; }

            screen_source.TriggerPEMParticle(spell_source.particle_explosion,
                    MyPositionInPixels, GetExplosionScale(base_radius, 1));
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode,
                spell_source.s_explode_volume, 0);
            
            // The AOE runs before remove_me is set and before CleanBody, because PerformAOE still
            // reads body.Position.
            UberLibrary.uber_Misc.AOEHit(screen_source, this, body.Position, base_radius, new UberLibrary.uber_Misc.AOEFunction(PerformAOE), GetPotentialAllVictimTypes());
            remove_me = true;
            CleanBody();
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            // The body is cleaned on death, so skip drawing once it is null or the bullet is
            // flagged for removal.
            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(
                SpriteSortMode.Deferred, null, null, null, null, null, Runers.Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null,
                    Color.White, body.Rotation, new Vector2(
                    spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), 
                    visual_scale, SpriteEffects.None, 0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
