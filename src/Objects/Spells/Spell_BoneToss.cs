/*
 * Spell that throws one Spell_BoneToss_Bullet along the owner's body rotation each time Shoot
 * passes the readiness check. It returns the global cooldown, or 0 when not ready.
 */
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Framework;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
	class Spell_BoneToss : Spell
	{
		public Spell_BoneToss(Updatable owner, bool setup, int unique_id_override)
            : base(397, owner, setup, unique_id_override)

		{
		}

		public override void Setup()
		{
			base.Setup();


			// Loads the skeleton hit sound as the explosion sound, a small smoke particle, and the
			// BeamBlurred texture into texture1.
			s_fire_volume = .1f;
			s_explode = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/skeleton/skeleton_hit");
			s_explode_volume = .6f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/generic/small_smoke");
			texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("particles/graphics/BeamBlurred");
		}

		public override float Shoot()
		{
            if (!CheckReadyAndApplybuffs(true)) return 0;
            Spell_BoneToss_Bullet bullet_center = new Spell_BoneToss_Bullet(this, owner.body.Rotation, -1, null);
            bullet_center.FinalizeSetup();

            bullets.Add(bullet_center);

            return GetCurrentGlobalCooldown();
		}
	}
}
