/*
 * Spell that fires one of five bullet patterns, chosen by the type passed to the constructor.
 * Shoot checks readiness and buffs, then builds each Eruption_Warlock_Blast_Bullet from the
 * owner's body rotation. It finalizes each bullet, adds it to the spell's bullets list and returns
 * the global cooldown.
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
	class Eruption_Warlock_Blast : Spell
	{
        /// <summary>
        /// Pattern selector, fixed for the spell's lifetime; Shoot handles the values 0 to 4.
        /// </summary>
        int spellType;
		public Eruption_Warlock_Blast(Updatable owner, bool setup, int unique_id_override,int type)
            : base(488, owner, setup, unique_id_override)
		{
            spellType = type;
		}

		public override void Setup()
		{
			base.Setup();
            
            s_fire = screen_source.RegisterSEMSoundEffect(@"sfx/spells/magicmissile_shoot");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect(@"sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/demon_blast");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/magic_missile_explode");
		}

        public override float Shoot()
        {
            // When the check fails, no bullet is made and 0 is returned instead of the cooldown.
            if (!CheckReadyAndApplybuffs(true)) return 0;
            // Type 0 is a single bullet along the owner's rotation.
            if (spellType == 0)
            {
                Eruption_Warlock_Blast_Bullet bullet_center = new Eruption_Warlock_Blast_Bullet(this, owner.body.Rotation, -1, null, 0);
                // FinalizeSetup is called on every bullet before it is added to bullets.
                bullet_center.FinalizeSetup();
                bullets.Add(bullet_center);
            }
            else if (spellType == 1)
            {
                // Type 1 fires a pair at plus and minus 0.2 radians, about 11.5 degrees to each
                // side, with no center bullet.
                Eruption_Warlock_Blast_Bullet bullet_left = new Eruption_Warlock_Blast_Bullet(this, owner.body.Rotation + .2f, -1, null, 0);
                bullet_left.FinalizeSetup();
                bullets.Add(bullet_left);

                Eruption_Warlock_Blast_Bullet bullet_right = new Eruption_Warlock_Blast_Bullet(this, owner.body.Rotation - .2f, -1, null, 0);
                bullet_right.FinalizeSetup();
                bullets.Add(bullet_right);
            }
            else if (spellType == 2)
            {
                Eruption_Warlock_Blast_Bullet bullet_center = new Eruption_Warlock_Blast_Bullet(this, owner.body.Rotation, -1, null, 0);
                bullet_center.FinalizeSetup();
                bullets.Add(bullet_center);

                // Type 2 adds bullets at plus and minus 30 degrees to a center one, a wider
                // three-way spread.
                Eruption_Warlock_Blast_Bullet bullet_left = new Eruption_Warlock_Blast_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(30f), -1, null, 0);
                bullet_left.FinalizeSetup();
                bullets.Add(bullet_left);

                Eruption_Warlock_Blast_Bullet bullet_right = new Eruption_Warlock_Blast_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(30f), -1, null, 0);
                bullet_right.FinalizeSetup();
                bullets.Add(bullet_right);
                
            }
            else if (spellType == 3)
            {
                // Types 3 and 4 fire one bullet each but pass bullet type 1 or 2, which gives that
                // bullet a list of path points instead of none.
                Eruption_Warlock_Blast_Bullet bullet_center = new Eruption_Warlock_Blast_Bullet(this, owner.body.Rotation, -1, null,1);
                bullet_center.FinalizeSetup();
                bullets.Add(bullet_center);
               
            }
            else if (spellType == 4)
            {
                // Bullet type 2 uses the same curve as type 1, but its swing widens along the
                // path.
                Eruption_Warlock_Blast_Bullet bullet_center = new Eruption_Warlock_Blast_Bullet(this, owner.body.Rotation, -1, null, 2);
                bullet_center.FinalizeSetup();
                bullets.Add(bullet_center);
            }
            // Any other type reaches here with no bullets added and still returns the global
            // cooldown.
            return GetCurrentGlobalCooldown();
        }
	}
}
