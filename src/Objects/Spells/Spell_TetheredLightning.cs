/*
 * Implements a spell whose live bullets are tied to each other by lightning. Shoot fires one
 * bullet per successful cast. Update ray-casts between every pair of bullets with bodies, and when
 * the ray reports a fixture it lets the first bullet handle the hit and kills both. Draw renders a
 * bolt for every such pair, and the cooldown is component 0 scaled by the owner.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_TetheredLightning : Spell
    {
        #region Private Members
        /// <summary>
        /// Output slots that the ray cast in Update fills; the same slots are reused for every pair
        /// checked.
        /// </summary>
        Fixture target_fixture;
        Vector2 target_point;
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_TetheredLightning(Updatable owner, bool setup, int unique_id_override) : base(143, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/tethered_lightning_shoot");
            s_fire_volume = 0.07f;
            s_fire_pitch = 1f;
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/tethered_lightning_explode");
            s_explode_volume = 0.1f;
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/tethered_lightning_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/tethered_lightning_explode_lightning");
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/tethered_lightning_explode_shot");
        }
        public override void Update(RunersTime time)
        {
            // Each unordered pair is visited once; with 3 bullets the pairs are (0,1), (0,2) and
            // (1,2).
            for (int i = 0; i < bullets.Count - 1; i++)
            {
                if (bullets[i].body == null)
                {
                    continue;
                }
                for (int j = i + 1; j < bullets.Count; j++)
                {
                    // Skips bodiless bullets and entries that share the same unique_instance_id,
                    // so a bullet is never tethered to itself.
                    if (bullets[j].body == null || bullets[j].unique_instance_id == bullets[i].unique_instance_id)
                    {
                        continue;
                    }
                    // The ray runs from bullet i to bullet j and uses bullet i's RayCollisionCheck
                    // as its callback.
                    uber_Misc.RayCast(bullets[i].body.Position, bullets[j].body.Position, new uber_Misc.RayCompareCallback(bullets[i].RayCollisionCheck), ref target_fixture, ref target_point, screen_source.World);
                    if (target_fixture != null)
                    {
                        // On a hit, bullet i reacts at the hit point, both ends die, and the inner
                        // loop stops for bullet i.
                        bullets[i].RayCollisionEvent(target_fixture, target_point);
                        bullets[i].Die(false);
                        bullets[j].Die(false);
                        break;
                    }
                }
            }
            base.Update(time);
        }
        public override void Draw(RunersTime time)
        {
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            for (int i = 0; i < bullets.Count - 1; i++)
            {
                if (bullets[i].body == null)
                {
                    continue;
                }
                for (int j = i + 1; j < bullets.Count; j++)
                {
                    // Uses the same pairing and filters as Update, so each drawn bolt matches a
                    // tether that is checked for hits.
                    if (bullets[j].body != null && bullets[j].unique_instance_id != bullets[i].unique_instance_id)
                    {
                        LightningDrawer.DrawLightningBatch(bullets[i].body.Position, bullets[j].body.Position, 8f, 2f, screen_source, Color.White, true);
                    }
                }
            }
            screen_source.ScreenManager.SpriteBatch.End();
            // The batch is ended before base.Draw, so any batch that call opens is not nested
            // inside this one.
            base.Draw(time);
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            // Each cast adds one bullet along the owner's body rotation; tethers form once a
            // second bullet exists.
            Spell_TetheredLightning_Bullet prime_bullet = new Spell_TetheredLightning_Bullet(this, owner.body.Rotation, -1, null);
            prime_bullet.FinalizeSetup();
            bullets.Add(prime_bullet);
            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown()
        {
            // Component 0 times the owner's cooldown factor, or times 1 when there is no owner.
            return GetComponent(this, 0) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
        #endregion
    }
}
