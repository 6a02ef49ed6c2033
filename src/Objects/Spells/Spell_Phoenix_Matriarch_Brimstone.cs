/*
 * A spell that tracks a list of Spell_Phoenix_Matriarch_Brimstone_Destructible objects. Setup
 * registers the stone-placing sound and the brimstone place and trail particles on the screen.
 * Update runs the base spell update and then drops any listed destructible marked remove_me. Shoot
 * reads the mouse position and returns the current global cooldown.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Brimstone : Spell
    {
        #region Fields
        List<Spell_Phoenix_Matriarch_Brimstone_Destructible> bush_list;
        #endregion
        #region Initialization
        public Spell_Phoenix_Matriarch_Brimstone(Updatable owner, bool setup, int unique_id_override)
            : base(338, owner, setup, unique_id_override)
        {
            bush_list = new List<Spell_Phoenix_Matriarch_Brimstone_Destructible>();
        }

        public override void Setup()
        {
            // Base setup runs first, then this spell's sound and particle handles are registered
            // on the screen.
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/stone_place");
            s_fire_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/brimstone_place");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/brimstone_trail");
        }


        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Flagged entries are removed in place, stepping i back after each RemoveAt so the
            // item that slides into the freed slot is still checked. For example, with [A removed,
            // B], A is removed at i 0, i returns to 0, and B is tested next.
            for (int i = 0; i < bush_list.Count; ++i)
            {
                if (bush_list[i].remove_me == true)
                {
                    bush_list.RemoveAt(i);
                    i--;
                    continue;
                }
            }
        }
        #endregion

        public override float Shoot()
        {
            GetMousePositionMeters();
            return GetCurrentGlobalCooldown();
        }
    }
}
