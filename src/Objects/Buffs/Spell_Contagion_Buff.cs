/*
 * SpreadBuff passes a contagion from the current victim to one random nearby object that the chain
 * has not reached yet. Each buff carries the list of instance ids already infected, and the new
 * victim's buff receives its own copy of that list. TotalRecalculateCustom supplies spread_radius
 * and zeroes damage on the spell's owner. The particle and sound handles are registered in the
 * constructor and used only when a spread happens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using static Runers.Utilities.Enums;

namespace Runers.Objects.Buffs
{
    class Spell_Contagion_Buff : Buff
    {
        #region Variables
        /// <summary>
        /// Instance ids of objects this chain has already infected. A spread never lands on an id
        /// in this list.
        /// </summary>
        List<int> victim_ids;
        float spread_radius;

        int particle = -1;
        int sound = -1;
        #endregion

        #region Constructors
        public Spell_Contagion_Buff(Updatable source): base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[131];

            this.source_type = UpdatableType.Spell;
            this.source = source;
            this.victim_ids = new List<int>();
            this.particle = source.screen_source.RegisterPEMParticle("particles/xml/contagion");
            this.sound = source.screen_source.RegisterSEMSoundEffect("sfx/spells/contagion_spread");
        }

        public override Buff Clone()
        {
            // The new buff gets an empty victim_ids list and its own particle and sound handles
            // from the constructor, because only spread_radius is copied below.
            Spell_Contagion_Buff clone = new Spell_Contagion_Buff(this.source);
            this.Copy(clone);
            clone.spread_radius = this.spread_radius;
            return clone;
        }

        public override void TotalRecalculateCustom()
        {
            // When the buff sits on the spell's owner, its damage over time is set to 0.
            // SpreadBuff also leaves the owner out of victim_ids.
            if ((this.source as Spell).owner == this.afflicted_updatable)
                this.dot_damage = 0;
            this.spread_radius = GetComponent(2);
        }
        #endregion

        #region Vital methods
        public static void SpreadBuff(Buff b)
        {
            Spell_Contagion_Buff buff = b as Spell_Contagion_Buff;
            // Example: victim_ids holds [5] and the afflicted object has id 7, so the list becomes
            // [5, 7]. Any object with id 5 or 7, or one farther than spread_radius from id 7's
            // body, is then dropped from the candidates.
            if (buff.afflicted_updatable != (buff.source as Spell).owner)
                buff.victim_ids.Add(buff.afflicted_updatable.unique_instance_id);
            List<Updatable> victims = buff.source.screen_source.current_room.GetAllObjects((buff.source as Spell).GetPotentialEntityVictimTypes());
            victims.RemoveAll(u => buff.victim_ids.Contains(u.unique_instance_id) || Vector2.Distance(buff.afflicted_updatable.body.Position, u.body.Position) > buff.spread_radius);
            if (victims.Count > 0)
            {
                // One candidate is picked at random and the source's buffs are applied to it. The
                // newest buff on that victim is then given a copy of the chain list, so later
                // spreads from it also skip every earlier victim.
                int index = Globals.RandomInt(victims.Count);
                uber_Misc.ApplyBuffs(victims[index], b.source, BuffSourceList.AppliesToCaster);
                ((victims[index].buffs[victims[index].buffs.Count - 1] as Spell_Contagion_Buff).victim_ids) = new List<int>(buff.victim_ids);
                buff.source.screen_source.TriggerPEMParticle(buff.particle, victims[index].MyPositionInPixels);
                buff.source.screen_source.PlaySEMSoundEffect(victims[index].body.Position, buff.sound, 0.1f, 0);
            }
        }
        #endregion
    }
}
