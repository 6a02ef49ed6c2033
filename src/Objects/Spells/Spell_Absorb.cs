/*
 * Drains nearby enemies: each one in range gets the absorb debuff, and the caster gets a defence
 * buff that scales with how many were hit. Setup registers the effects and queues the debuff.
 * Shoot builds a new caster buff on each cast, puts it on the caster list only long enough to
 * apply it, and returns the cooldown.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.Objects.Buffs;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using ProjectMercury.Emitters;
using misc = UberLibrary.uber_Misc;

namespace Runers.Objects.Spells
{
    class Spell_Absorb : Spell
    {
        public Spell_Absorb(Updatable owner, bool setup, int unique_id_override)
            :base(309, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect(@"sfx/spells/absorb_shoot");
            s_fire_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/absorb_buff_shoot");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/absorb_debuff_shoot");

            // Guarded by BuffsNotSetup, so the debuff is queued only when that check passes.
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Spell_Absorb_Debuff(this));
            }
        }

        public override float Shoot()
        {
            // Returns 0 instead of a cooldown while the spell is not ready.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            List<Updatable> victims = screen_source.current_room.GetAllObjects(GetPotentialEntityVictimTypes());
            // Keeps only victims strictly closer than component 0, measured between body
            // positions.
            victims.RemoveAll(u => Vector2.Distance(owner.body.Position, u.body.Position) >= GetComponent(this, 0));

            if (victims.Count > 0)
            {
                Spell_Absorb_Buff spell_absorb_buff = new Spell_Absorb_Buff(this);
                // The icon lists are cleared and rebuilt to match the tier chosen below.
                spell_absorb_buff.buff_data.icons.Clear();
                spell_absorb_buff.buff_data.icon_descriptions.Clear();
                // More than five victims adds biteproof status and its icon on top of defence up.
                if (victims.Count > 5)
                {
                    spell_absorb_buff.buff_data.status_effects = Buff.BuffStatus.BiteProof;
                    spell_absorb_buff.buff_data.icons.Add(DataLoader.buff_icon_defense_up);
                    spell_absorb_buff.buff_data.icons.Add(DataLoader.buff_icon_biteproof);
                    spell_absorb_buff.buff_data.icon_descriptions.Add("defense up");
                    spell_absorb_buff.buff_data.icon_descriptions.Add("biteproof");
                }
                else
                {
                    spell_absorb_buff.buff_data.icons.Add(DataLoader.buff_icon_defense_up);
                    spell_absorb_buff.buff_data.icon_descriptions.Add("defense up");
                }

                // Each victim cuts incoming damage by 5%: 4 victims give 0.8, and 6 give 0.7 plus
                // biteproof.
                float diff = victims.Count * 0.05f;
                spell_absorb_buff.buff_data.damage_input = 1 - diff;
                // The buff is added to the caster list, which ApplyBuffs reads below, and is
                // removed again once applied.
                applies_on_caster.Add(spell_absorb_buff);

                foreach (Updatable victim in victims)
                {
                    misc.ApplyBuffs(victim, this, Enums.BuffSourceList.AppliesOnHit);
                    screen_source.TriggerPEMParticle(particle_trail2, victim.MyPositionInPixels);
                }

                misc.ApplyBuffs(owner, this, Enums.BuffSourceList.AppliesToCaster);
                applies_on_caster.Remove(spell_absorb_buff);

                screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            }
            // The cooldown is returned even when nobody was in range.
            return GetCurrentGlobalCooldown();
        }
    }
}
