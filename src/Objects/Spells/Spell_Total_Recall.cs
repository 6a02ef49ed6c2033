/*
 * Cuts a random cooldown reduction from one randomly chosen spell that the owner has in slots 1 to
 * 4. This spell's own instance is never a candidate. Its own cooldown is component 1 times the
 * owner's cooldown multiplier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.Objects;
using UberLibrary;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Spell_Total_Recall : Spell
    {
        /// <summary>
        /// Holds the handle of the registered particle, which plays on the owner when a reduction
        /// lands.
        /// </summary>
        int particleBuff;

        public Spell_Total_Recall(Updatable owner, bool setup, int unique_id_override) : base(106, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/clarity_shoot");
            s_fire_volume = 0.1f;

            particleBuff = screen_source.RegisterPEMParticle("particles/xml/total_recall_shoot");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            //collect the equipped skills other than this one
            List<int> skills = new List<int>();
            // Slots are matched by unique_instance_id, so this instance never picks itself.
            if (owner.spells[1] != null && owner.spells[1].unique_instance_id != unique_instance_id)
            {
                skills.Add(1);
            }
            if (owner.spells[2] != null && owner.spells[2].unique_instance_id != unique_instance_id)
            {
                skills.Add(2);
            }
            if (owner.spells[3] != null && owner.spells[3].unique_instance_id != unique_instance_id)
            {
                skills.Add(3);
            }
            if (owner.spells[4] != null && owner.spells[4].unique_instance_id != unique_instance_id)
            {
                skills.Add(4);
            }
            // With no other spell equipped, nothing happens, but the global cooldown is still
            // returned after the ready check.
            if (skills.Count > 0)
            {
                int skill = Globals.RandomInt(skills.Count);
                // The reduction is drawn between 20 minus component 0 and 20. A component of 5
                // gives a range of 15 to 20.
                int cooldownReduction = Globals.RandomIntBetween((int)(20 - this.GetComponent(this, 0)), 20);
                // A cooldown at or below the reduction is set to exactly 0 instead of going
                // negative. For example, a cooldown of 12 against a reduction of 17 becomes 0.
                if (owner.spells[skills[skill]].current_cooldown <= cooldownReduction)
                {
                    owner.spells[skills[skill]].current_cooldown = 0.0f;
                }
                else
                {
                    owner.spells[skills[skill]].current_cooldown -= cooldownReduction;
                }
                screen_source.TriggerPEMParticle(particleBuff, owner.MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            }

            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown()
        {
            // Without an owner, the multiplier falls back to 1, leaving component 1 as the raw
            // cooldown.
            return this.GetComponent(this, 1) * ((owner == null) ? 1 : owner.GetCurrentCooldown());
        }
    }
}
