/*
 * Spell type 99 that, when ready, fires one Spell_WispyWonder_Bullet in the direction the owner's
 * body faces. Setup registers the shooting and explosion sounds and the trail and explosion
 * particles used through this spell. Shoot returns the global cooldown after a cast and 0 when
 * CheckReadyAndApplybuffs refuses it.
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
	class Spell_WispyWonder : Spell
	{
		public Spell_WispyWonder(Updatable owner, bool setup, int unique_id_override)
            : base(99, owner, setup, unique_id_override)
		{ 
		}

        public override void Setup()
        {
            base.Setup();

            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/wispy_wonder_shoot");
            this.s_fire_volume = 0.1f;

            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/wispy_wonder_explode");
            this.s_explode_volume = 0.1f;

            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/wispy_wonder_trail");
            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/wispy_wonder_explosion");
        }

        public override float Shoot()
        {
            if (this.CheckReadyAndApplybuffs())
            {
                // Passes the owner's body rotation, -1 as id override and null cast data.
                // FinalizeSetup runs before the bullet joins the bullets list.
                Spell_WispyWonder_Bullet new_bullet = new Spell_WispyWonder_Bullet(this, this.owner.body.Rotation, -1, null);
                new_bullet.FinalizeSetup();
                this.bullets.Add(new_bullet);

                return this.GetCurrentGlobalCooldown();
            }

            return 0.0f;
        }
	}
}
