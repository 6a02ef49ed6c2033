/*
 * Spell type 23 that, when ready, fires one Spell_Demonic_Warlock_Bullet in the direction the
 * owner's body faces. Setup registers the firing and explosion sounds and the trail and explosion
 * particles that the bullet reads through its spell. Shoot returns the global cooldown after a
 * cast and 0 when the cast is refused.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton;
using Krypton.Lights;
using Runers;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
	class Spell_Demonic_Warlock : Spell
	{
		public Spell_Demonic_Warlock(Updatable owner, bool setup, int unique_id_override)
            : base(23, owner, setup, unique_id_override)
		{ 
		}

        public override void Setup()
        {
            base.Setup();

            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            this.s_fire_volume = 0.1f;

            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            this.s_explode_volume = 0.1f;

            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/demon_blast");
            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/magic_missile_explode");
        }

        public override float Shoot()
        {
            if (this.CheckReadyAndApplybuffs())
            {
                // The bullet gets the owner's body rotation as its direction, -1 as id override
                // and no cast data. FinalizeSetup runs before the bullet joins this spell's
                // bullets list.
                Spell_Demonic_Warlock_Bullet new_bullet = new Spell_Demonic_Warlock_Bullet(this, this.owner.body.Rotation, -1, null);
                new_bullet.FinalizeSetup();
                this.bullets.Add(new_bullet);

                return this.GetCurrentGlobalCooldown();
            }

            // Returned when CheckReadyAndApplybuffs refuses the cast.
            return 0.0f;
        }
	}
}
