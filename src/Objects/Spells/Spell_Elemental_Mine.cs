/*
 * A spell that lays a mine at a chosen spot within the mine bullet's range. Setup registers the
 * sounds, particles and the trap sprite, and the mine bullet reads the sprite and ready sound from
 * this spell. Shoot asks for a cast position and stops with 0 when it gets Vector2.Zero. Otherwise
 * it creates, finalizes and tracks one mine. The cooldown scales component 2 by the owner's
 * cooldown multiplier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Elemental_Mine:Spell
    {
        /// <summary>
        /// The mine bullet draws this texture on the ground, so it must be loaded in Setup before
        /// any mine exists.
        /// </summary>
        public Sprite sprite;
        /// <summary>
        /// Sound handle and volume for the arming sound, which the mine plays.
        /// </summary>
        public int mine_ready = 0;
        public float mine_ready_volume = 0;

        public Spell_Elemental_Mine(Updatable owner, bool setup,
            int unique_id_override) :base(208, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/elemental_mine_lay");
            s_fire_volume = 0.1f;

            mine_ready = screen_source.RegisterSEMSoundEffect("sfx/spells/elemental_mine_ready");
            mine_ready_volume = 0.3f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/entanglement_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/elemental_mine_explode");

            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/elemental_mine_trap"));
        }

        public override float GetCurrentCooldown()
        {
            // With no owner the multiplier is 1; component 5 with an owner multiplier of 0.8 gives
            // 4.
            return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }

		public override float Shoot()
		{
            if(!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            
            // The range comes from the mine bullet's master entry, not from this spell's data.
            Vector2 instantCast = GetInstantCastPosition(MasterSpellObject.master_bullet_list[(int)Enums.MasterBulletList.ElementalMineBullet].range);

            // Vector2.Zero means no usable spot; the readiness check and buffs have already run by
            // then, and no mine is placed.
            if(instantCast == Vector2.Zero)
            {
                return 0;
            }

            // Takes a position, not a direction, so the mine is placed at the chosen spot.
            Spell_Elemental_Mine_Bullet bu = new Spell_Elemental_Mine_Bullet(this, instantCast, -1, null);
            bu.FinalizeSetup();
            bullets.Add(bu);

            return GetCurrentGlobalCooldown();
		}
	}
}
