/*
 * Defines a placed-effect spell. Setup registers its sound and a puddle particle drawn under
 * objects. Shoot drops a Spell_PowerWell_Buff_Placer at the mouse position in world meters and
 * adds it to the screen's object list rather than the spell's bullets. It returns 0 when the spell
 * is not ready and otherwise the global cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;

using ProjectMercury.Emitters;

using Runers.Utilities;

using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
	#region " ----- Spell Power Well -----"

	class Spell_PowerWell : Spell
	{
		// constructors
		public Spell_PowerWell(Updatable owner, bool setup, int unique_id_override)
			: base(147, owner, setup, unique_id_override)
		{
		}

		// setup
		public override void Setup()
		{
			base.Setup();

			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/power_well");
			s_fire_volume = 0.15f;

			particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/power_well", ParticleDepth.UnderObjects);
		}

		// shoot
		public override float Shoot()
		{
			if (!CheckReadyAndApplybuffs(true))
			{
				return 0;
			}

			Vector2 target_position = GetMousePositionMeters();
			// The placer is finalized before it joins the screen's objects.
			Spell_PowerWell_Buff_Placer placer_bullet = new Spell_PowerWell_Buff_Placer(this, target_position, -1, null);
			placer_bullet.FinalizeSetup();
			screen_source.objects.Add(placer_bullet);

			return GetCurrentGlobalCooldown();
		}
	}

	#endregion
}
