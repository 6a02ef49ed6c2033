/*
 * Implements a cleansing spell. A cast happens only when the owner carries at least one debuff
 * that did not come from a placer. It then removes the owner's non-permanent, non-placer debuffs
 * and plays a sound and a particle at the owner. When no such debuff exists, it returns 0 without
 * calling CheckReadyAndApplybuffs.
 */
using System;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Krypton;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using ProjectMercury.Modifiers;

namespace Runers.Objects.Spells
{
    class Spell_Priest_Thoros : Spell
    {
        /// <summary>
        /// A static predicate shared by all instances, used only for the existence test before the
        /// ready check.
        /// </summary>
        private static Predicate<Buff> sc = (b) => { return (b.buff_data.buffType == Utilities.Enums.BuffType.Debuff) && (!b.buff_data.from_placer); };
        public Spell_Priest_Thoros(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ClassPriestThoros, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/priest_cleanse");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/priest_cleanse_all");
        }
        public override float Shoot()
        {
            //First and foremost!
            if (ready && owner.buffs.Exists(sc) &&
                    CheckReadyAndApplybuffs(true)) //Can shoot
            {
                for (int i = 0; i < owner.buffs.Count; ++i)
                {
                    // Permanent debuffs match the predicate above but are skipped here.
                    if (owner.buffs[i].buff_data.buffType == Utilities.Enums.BuffType.Debuff
                        && !owner.buffs[i].buff_data.from_placer
                        && !owner.buffs[i].buff_data.permanent)
                    {
                        owner.RemoveBuff(i); --i; //Decrement by one as you want to carry over iteration after deletion (can only really delete behind the iterator).
                    }
                }
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
                // Returns the global cooldown after a cleanse, and 0 otherwise.
                return GetCurrentGlobalCooldown();
            }
            return 0.0f; //Cannot shoot, just return.
        }
    }
}
