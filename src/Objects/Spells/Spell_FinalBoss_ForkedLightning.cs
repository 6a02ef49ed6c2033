/*
 * Boss spell that plays its fire sound at once but creates the bullet 0.2 seconds later through
 * Script.CallIn. The heading is captured when Shoot runs, while the start position is read from
 * the owner when the delayed call fires. The bolt therefore leaves from wherever the owner has
 * moved to, still along the original heading. The cooldown is returned at cast time, before the
 * bullet exists.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Collision;
using UberLibrary;
using Runers;
using Runers.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_ForkedLightning : Spell
    {
        #region Construction

        public Spell_FinalBoss_ForkedLightning(Updatable owner, bool setup, int unique_id_override) :
            base(468, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.07f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/forked_lightning_explode");
            s_explode_volume = 0.1f;
			s_explode_cooldown = 1;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }

        #endregion

        #region Spell Casting

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0f;

            screen_source.PlaySEMSoundEffect(owner.body.Position, this.s_fire, this.s_fire_volume);
            // The rotation is copied into a local, so the lambda keeps the cast-time heading
            // instead of reading body.Rotation later.
            float directionShot = owner.body.Rotation;

            ScriptFunction shootSpark = new ScriptFunction ( (RunersTime time, object data) => {
                // The owner or its body may be gone by the time the delayed call runs; in that
                // case no bullet is made.
                if(owner != null && owner.body != null)
                {
                    Spell_FinalBoss_ForkedLightning_Bullet bullet = new Spell_FinalBoss_ForkedLightning_Bullet(this, owner.body.Position, directionShot, -1, null);
                    bullet.FinalizeSetup();
                    this.bullets.Add(bullet);
                }
            });

			Script.CallIn(screen_source, 0.2f, shootSpark);

            return GetCurrentGlobalCooldown();
        }

        #endregion
    }
}
