/*
 * Spell that shoots a single Spell_Floor10Powerbolt_Bullet between two points. The parameterless
 * Shoot aims from the owner's position at Vector2.Zero. The two-argument Shoot lets callers pick
 * both ends; it checks readiness and buffs, finalizes and stores the bullet, and returns the
 * global cooldown or 0.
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
	class Spell_Floor10Powerbolt : Spell
	{
		public Spell_Floor10Powerbolt(Updatable owner, bool setup, int unique_id_override)
            : base(457, owner, setup, unique_id_override)
		{
			remove_if_no_bullets_or_owner = false;
		}
		
		public override void Setup()
		{
			base.Setup();
            
            s_fire = screen_source.RegisterSEMSoundEffect(@"sfx/spells/spark_shoot");
            s_fire_volume = 0.07f;
            s_explode = screen_source.RegisterSEMSoundEffect(@"sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            s_explode_cooldown = 1;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/powerbolt_hit");
		}
		
        public override float Shoot()
        {
            // The destination here is the world point Vector2.Zero, not an offset from the owner.
            return Shoot(owner.body.Position, Vector2.Zero);
        }
		public float Shoot(Vector2 origin, Vector2 destination)
		{
            if (!CheckReadyAndApplybuffs(true)) return 0;

            Spell_Floor10Powerbolt_Bullet bullet_center = new Spell_Floor10Powerbolt_Bullet(this, origin, destination, -1, null);

            bullet_center.FinalizeSetup();

            bullets.Add(bullet_center);

            return GetCurrentGlobalCooldown();
		}

	}
}
