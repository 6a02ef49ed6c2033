/*
 * When ready, each cast plays the spark fire sound and creates one ForkedLightning bullet at the
 * owner's position and facing, then returns the global cooldown. Setup registers the fire and
 * explode sounds and the hit particle that the bullet uses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
	class Spell_ForkedLightning : Spell
	{
        public Spell_ForkedLightning(Updatable owner, bool setup, int unique_id_override) : base((int)Utilities.Enums.MasterSpellList.ForkedLightning, owner, setup, unique_id_override){}

		public override void Setup()
		{
			base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = .07f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/forked_lightning_explode");
            s_explode_volume = .1f;
            // The explode sound cooldown of 1 throttles repeated explosion sounds from forks
            // landing close together.
            s_explode_cooldown = 1;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
		}

		public override float Shoot()
		{
            // A spell that is not ready returns 0 before any sound or bullet is made.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The sound cooldown is 0 here, so the fire sound plays on every successful cast.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
			// Unlike the other single-bullet spells here, this bullet receives the owner's
			// position explicitly along with the rotation.
			Spell_ForkedLightning_Bullet bullet_source = new Spell_ForkedLightning_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
			bullet_source.FinalizeSetup();
			bullets.Add(bullet_source);

            return GetCurrentGlobalCooldown();
		}
	}
}
