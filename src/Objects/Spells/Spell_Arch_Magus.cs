/*
 * Fires every spell the owner holds in slots 1 to 4 in a single cast, after the usual readiness
 * and buff check. Each slot's ready flag is forced true for its Shoot, then restored along with
 * its fire_time, so the borrowed casts neither wait for nor reset those spells' own cooldowns.
 */
using System;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using Runers.Objects.Buffs;
using Krypton.Lights;
using Runers.ScreenSystem;
using System.Collections.Concurrent;

namespace Runers.Objects.Spells
{
    class Spell_Arch_Magus : Spell
    {
        public Spell_Arch_Magus(Updatable owner, bool setup, int unique_id_override)
            : base(20, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs()) return 0;
            // Slot 0 is skipped and empty slots are passed over.
            for (int i = 1; i < 5; i++)
            {
                if (owner.spells[i] != null)
                {
                    TimeSpan temp = owner.spells[i].fire_time;
                    bool temp_ready = owner.spells[i].ready;
                    owner.spells[i].ready = true;
                    owner.spells[i].Shoot();
                    owner.spells[i].ready = temp_ready;
                    owner.spells[i].fire_time = temp;    
                }
            }

            // Only this spell's global cooldown is returned; the values returned by the inner
            // Shoot calls are discarded.
            return GetCurrentGlobalCooldown();
        }
    }
}
