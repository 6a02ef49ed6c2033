/*
 * Spell type 19 that, when ready, fires up to three of the owner's spells in slots 1 to 4, leaving
 * out one chosen at random. Each chosen spell is forced ready and fired. Its ready flag and
 * fire_time are then put back, so those two fields end as they were. Empty slots are skipped, and
 * the call returns this spell's global cooldown.
 */
using System;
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
using Runers.Utilities;

namespace Runers.Objects.Spells
{
	class Spell_Wild_Magus : Spell
	{
		public Spell_Wild_Magus(Updatable owner, bool setup, int unique_id_override)
            : base(19, owner, setup, unique_id_override)
		{ 
		}

        public override void Setup()
        {
            base.Setup();

            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            this.s_fire_volume = 0.07f;

            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
        }

        public override float Shoot()
        {
           if (this.CheckReadyAndApplybuffs())
           {
                bool[] good = { true, true, true, true };
                // Clears one of the four flags; e.g. a roll of 2 clears good[2], so slot 3 is
                // skipped.
                good[Globals.RandomInt(4)] = false;

                // Slot i reads flag i-1, so slots 1 to 4 map to flags 0 to 3.
                for (int i = 1; i < 5; i++)
                {
                    if (good[i-1] && this.owner.spells[i] != null)
                    {
                        TimeSpan time_store = this.owner.spells[i].fire_time;
                        bool ready_store = this.owner.spells[i].ready;
                        // Forcing ready lets the slot fire even while it is on cooldown.
                        this.owner.spells[i].ready = true;
                        this.owner.spells[i].Shoot();
                        this.owner.spells[i].ready = ready_store;
                        // Only ready and fire_time are restored; any other state that Shoot
                        // changes stays changed.
                        this.owner.spells[i].fire_time = time_store;
                    }
                }
                return this.GetCurrentGlobalCooldown();
            }
           return 0.0f;
        }
	}
}
