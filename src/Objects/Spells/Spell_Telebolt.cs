/*
 * Spell type 112 that sends a Spell_Telebolt_Bullet to a point chosen by GetInstantCastPosition.
 * Spell component 2 serves both as the reported range and as the cast distance. Shoot checks the
 * cursor and readiness itself rather than calling CheckReadyAndApplybuffs. It rejects targets
 * outside the room or exactly at the owner's position. A cast records its timings through
 * SetSpellShotTimings and returns the global cooldown, and every rejection returns 0.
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
	class Spell_Telebolt : Spell
	{
        public Spell_Telebolt(Updatable owner, bool setup, int unique_id_override)
            : base(112, owner, setup, unique_id_override)
		{ 
		}

        public override void Setup()
        {
            base.Setup();

            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            this.s_fire_volume = 0.1f;

            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            this.s_explode_volume = 0.1f;

            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/teleport");
            this.particle_trail2 = this.screen_source.RegisterPEMParticle("particles/xml/teleport");
        }

        public override float GetCurrentRange()
        {
            return this.GetComponent(this, 2);
        }

        public override float Shoot()
        {
            if (!this.CursorOutsideRoom() && this.ready)
            {
                Vector2 spell_position = this.GetInstantCastPosition(this.GetComponent(this, 2));

                // Rejects points that InsideRoomBounds refuses with a margin of 0.5.
                if (!this.screen_source.current_room.InsideRoomBounds(spell_position, 0.5f))
                    return 0.0f;

                Vector2 target_point = spell_position;

                // A target equal to the owner's position returns 0 without casting.
                if (this.owner.body.Position == target_point)
                    return 0.0f;

                Spell_Telebolt_Bullet new_bullet = new Spell_Telebolt_Bullet(this, target_point, -1, null);
                new_bullet.FinalizeSetup();
                this.bullets.Add(new_bullet);
                // Timings are set only after the bullet is added, so rejected casts leave the
                // spell's timing untouched.
                this.SetSpellShotTimings();

                return this.GetCurrentGlobalCooldown();
            }

            return 0.0f;
        }
    }
}
