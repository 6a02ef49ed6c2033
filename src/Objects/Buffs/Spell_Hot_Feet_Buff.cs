/*
 * Hot Feet is a damage-over-time buff from a spell that can hop once to a nearby victim. The
 * constructor decides whether this copy may spread: a positive replication count always allows it,
 * while a zero or negative count leaves it to a random roll. SpreadBuff is a static callback that
 * takes the buff as its argument. Once three seconds of game time have passed since the buff was
 * created, it moves the spell's on-hit buffs to one random victim within 4 units and ends this
 * copy. TotalRecalculateCustom sets the damage per tick from component 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Hot_Feet_Buff : Buff
    {
        TimeSpan fireTime;
        int replicationCount;
        bool replicate;
        float spreadRadius = 4f;

        public Spell_Hot_Feet_Buff(Spell source, int replication)
        {
            buff_data = MasterSpellObject.master_buff_list[191];
            source_type = UpdatableType.Spell;
            this.source = source;
            this.fireTime = this.source.screen_source.time.gameTime;
            replicationCount = replication;
            // With no replications left, one is added to the RandomInt(100) roll and the result
            // must fall strictly below component 2, so a component of 30 passes on sums of 1
            // through 29.
            if (replicationCount <= 0)
            {
                if (Globals.RandomInt(100) + 1 < this.GetComponent(2))
                    this.replicate = true;
                else
                    this.replicate = false;
            }
            else
                this.replicate = true;
        }

        public override Buff Clone()
        {
            // The post-decrement hands the clone the current count and then lowers this buff's own
            // count by one, so a buff at 2 yields a clone at 2 and keeps 1.
            Spell_Hot_Feet_Buff result = new Spell_Hot_Feet_Buff((Spell)source, replicationCount--);
            Copy(result);
            return result;
        }

        public static void SpreadBuff(Buff b)
        {
            Spell_Hot_Feet_Buff oldBuff = b as Spell_Hot_Feet_Buff;
            // fireTime is set in the constructor, so a buff created at 10 s game time first
            // qualifies at 13 s, and a buff whose duration has already reached zero never spreads.
            if (oldBuff.replicate == true && oldBuff.buff_duration > 0f && (oldBuff.source.screen_source.time.gameTime.TotalSeconds - oldBuff.fireTime.TotalSeconds) >= 3) //3 seconds hardcoded
            {
                List<Updatable> places = oldBuff.source.screen_source.current_room.GetAllObjects(((Spell)oldBuff.source).GetPotentialEntityVictimTypes());
                // The afflicted object is dropped by comparing unique_instance_id, so the buff
                // never jumps back onto its current host.
                places = places.Where(d => ((Enemy)d).unique_instance_id != oldBuff.afflicted_updatable.unique_instance_id).ToList();
                places.RemoveAll(u => Vector2.Distance(oldBuff.afflicted_updatable.body.Position, u.body.Position) > oldBuff.spreadRadius);
                if (places.Count > 0)
                {
                    int temp = Globals.RandomInt(places.Count);
                    uber_Misc.ApplyBuffs(places[temp], b.source, Utilities.Enums.BuffSourceList.AppliesOnHit);
                    oldBuff.source.screen_source.TriggerPEMParticle(((Spell)oldBuff.source).particle_trail, places[temp].MyPositionInPixels);
                    oldBuff.source.screen_source.PlaySEMSoundEffect(places[temp].body.Position,((Spell)oldBuff.source).s_fire, ((Spell)oldBuff.source).s_fire_volume, ((Spell)oldBuff.source).s_fire_cooldown);
                    // Setting the duration to zero ends this copy after a successful jump, so each
                    // buff spreads at most once; with no candidate in range it stays and retries
                    // on a later call.
                    oldBuff.buff_duration = 0f;
                }
            }
        }
        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(0);
        }
    }
}
