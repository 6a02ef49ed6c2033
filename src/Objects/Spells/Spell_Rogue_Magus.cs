/*
 * Fires a pair of the owner's other spells in one cast: slots 1 and 2 when the player has left
 * selection, otherwise slots 3 and 4. Each borrowed spell's ready flag is forced true, then
 * restored with its fire_time, so those spells keep their own cooldowns. The ready check is done
 * here rather than through CheckReadyAndApplybuffs, and the cast returns early when the chosen
 * pair is empty or fizzles.
 */
using System;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using Runers.Utilities;
using static Runers.Utilities.Enums;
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
    class Spell_Rogue_Magus : Spell
    {
        public Spell_Rogue_Magus(Updatable owner, bool setup, int unique_id_override)
            : base(18, owner, setup, unique_id_override)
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
            if (!ready) return 0;
            // For an owner that is not a player no slot fires, yet the shot timings are still set
            // and the cooldown returned.
            if (player_owner != null)
            {
                if (player_owner.spellSelection == SpellSelection.Left)
                {
                    // Returns 0 without casting when both slots are empty or SpellCastFizzles is
                    // true; the empty test runs first, so an empty pair never calls it.
                    if ((owner.spells[1] == null && owner.spells[2] == null) || SpellCastFizzles()) return 0;
                    for (int i = 1; i < 3; i++)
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
                }
                else
                {
                    if ((owner.spells[3] == null && owner.spells[4] == null) || SpellCastFizzles()) return 0;
                    for (int i = 3; i < 5; i++)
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
                }
            }
            // Runs on the non-player path too, so this spell's own timing is recorded whether or
            // not anything fired.
            SetSpellShotTimings();
            return GetCurrentGlobalCooldown();
        }
    }
}
