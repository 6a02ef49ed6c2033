/*
 * Sets up a self-cleanse spell with data 3: when fired it removes one random removable debuff from
 * its owner and plays a sound and a particle at the owner. A debuff is removable only if it was
 * not placed by a placer and is not permanent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.Objects;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Priest_Khanesh : Spell
    {
        public Spell_Priest_Khanesh(Updatable owner, bool setup, int unique_id_override)
            : base(3, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/priest_cleanse");
            s_fire_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/priest_cleanse");
        }

        public override float Shoot()
        {
            // Evaluation stops early, so CheckReadyAndApplybuffs runs only when the spell is ready
            // and at least one removable debuff exists; with nothing to cleanse the spell returns
            // 0 and its readiness check is never spent.
            if (ready == false || owner.buffs.Exists(b => b.buff_data.buffType == Utilities.Enums.BuffType.Debuff && !b.buff_data.from_placer && !b.buff_data.permanent) == false || CheckReadyAndApplybuffs() == false)
            {
                return 0f;
            }
            
            // Collects the list positions of removable debuffs; with buffs [haste, poison, burn]
            // and the last two removable, candidates is [1, 2].
            List<int> candidates = new List<int>();
            for (int i = 0; i < owner.buffs.Count; i++)
            {
                Buff b = owner.buffs[i];
                if (b.buff_data.buffType == Utilities.Enums.BuffType.Debuff && !b.buff_data.from_placer && !b.buff_data.permanent)
                {
                    candidates.Add(i);
                }
            }
            // The Exists check above guarantees that candidates is not empty here.
            int actual_index = Globals.RandomInt(candidates.Count);
            // Removes by position in owner.buffs, which is why indices are collected instead of
            // buff objects.
            owner.RemoveBuff(candidates[actual_index]);
            this.screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
            return GetCurrentGlobalCooldown();
        }
    }
}
