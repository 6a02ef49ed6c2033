/*
 * Norlanor Acid Cone registers a fire sound and a cone particle. Each ready Shoot fires one cone
 * bullet along the owner's current rotation and returns the global cooldown. Its cooldown scales
 * with the owner's cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using UberLibrary;
using Runers.Objects.Spells;
using ProjectMercury;
using Runers.ScreenSystem;
using ProjectMercury.Renderers;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;

namespace Runers.Objects.Spells
{
	class Spell_NorlanorAcidCone : Spell
	{
		#region Constructor
		public Spell_NorlanorAcidCone(Updatable owner, bool setup, int unique_id_override) :
			base(211, owner, setup, unique_id_override) { }
		#endregion
		#region Methods
		public override void Setup()
		{
			base.Setup();
			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/flash_chill");
			s_fire_volume = 0.07f;
			particle_trail = screen_source.RegisterPEMParticle("particles/xml/norlanor_acid_cone");
		}

		public override float Shoot()
		{
			// A failed readiness check returns a cooldown of 0 and creates no bullet.
			if (!CheckReadyAndApplybuffs())
				return 0f;
			Spell_NorlanorAcidCone_Bullet bolt = new Spell_NorlanorAcidCone_Bullet(this,owner.body.Rotation, -1, null);
			bolt.FinalizeSetup();
			bullets.Add(bolt);
			return GetCurrentGlobalCooldown();
		}

        public override float GetCurrentCooldown()
        {
            // Component 2 multiplies the owner's cooldown, or 1 when there is no owner. For
            // example, 0.5 times an owner cooldown of 2 gives 1, and with no owner the result is
            // 0.5.
            return GetComponent(this, 2) * (owner == null ? 1f : owner.GetCurrentCooldown());
        }
		#endregion
	}
}
