/*
 * A spell that applies its on-hit buffs straight to one to three random victims in the room, with
 * no bullets. A player caster targets enemies; any other caster targets players. A roll plus
 * component 2 sets how many targets there are. The cooldown is component 1 × the owner's cooldown.
 */
using System;
using System.Collections.Generic;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticPutrefication : Spell
    {
        /*
         * 1 = cooldown_multiplier
         * 2 = roll_modifier
         */

        public Spell_ChaoticPutrefication(Updatable owner, bool setup, int unique_id_override)
            : base(115, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/chaotic_putrefication");
            s_fire_volume = 0.3f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/chaotic_putrefication",ScreenSystem.ParticleDepth.UnderObjects);

            // The buff is only added the first time, so repeated Setup calls do not stack copies
            // of it.
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Objects.Buffs.Spell_ChaoticPutrefication_Buff(this));
            }
        }

        public override float Shoot()
        {
            // Checks only ready. Readiness and buffs are not handled through
            // CheckReadyAndApplybuffs here.
            if (!ready)
            {
                return 0;
            }

            List<Updatable> potentialVictims;

            if (owner.updatable_type == Utilities.UpdatableType.Player)
            {
                // The enemy list is copied, so this method works on its own list.
                potentialVictims = new List<Updatable>(screen_source.current_room.enemies);
            }
            else
            {
                potentialVictims = screen_source.current_room.GetAllObjects(new Utilities.UpdatableType[] { Utilities.UpdatableType.Player });
            }

            // With no victims, or when the cast fizzles, this returns 0 before any timings are
            // set.
            if (potentialVictims.Count == 0 || SpellCastFizzles())
            {
                return 0;
            }


            // A roll of 60 or more adds a second target, and 90 or more a third. For example, a
            // roll of 50 plus a modifier of 15 gives 65, which means two targets.
            int roll = Globals.RandomInt(100) + UberLibrary.uber_Misc.Round(GetComponent(this, 2));
            int target_amount = 1;
            if (roll >= 60)
            {
                target_amount++;
            }
            if (roll >= 90)
            {
                target_amount++;
            }
            int loop_amount = target_amount;
            List<int> used_ids = new List<int>();
            // Indices are drawn at random until enough targets are hit or every index has been
            // tried; already used indices are skipped.
            while (loop_amount > 0 && used_ids.Count < potentialVictims.Count)
            {
                roll = Globals.RandomInt(potentialVictims.Count);
                if (!used_ids.Exists(inty => inty == roll))
                {
                    if (potentialVictims[roll].remove_me || potentialVictims[roll].body == null)
                    {
                        used_ids.Add(roll);
                        // Gives up only while nothing has been hit yet. For example, with 3
                        // victims and 2 targets, a second invalid pick gives 2 + 2 > 3, so it
                        // returns 0 without a cooldown.
                        if (used_ids.Count + loop_amount > potentialVictims.Count && loop_amount == target_amount)
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        UberLibrary.uber_Misc.ApplyBuffs(potentialVictims[roll], this, Utilities.Enums.BuffSourceList.AppliesOnHit);
                        screen_source.TriggerPEMParticle(particle_trail, potentialVictims[roll].MyPositionInPixels);
                        used_ids.Add(roll);
                        loop_amount--;
                    }
                }
            }

            // Timings and sound only run once at least one target has been hit.
            this.SetSpellShotTimings();
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Without an owner, the owner factor is 1.
            return GetComponent(this, 1)*(owner==null?1:owner.GetCurrentCooldown());
        }



    }    
}
