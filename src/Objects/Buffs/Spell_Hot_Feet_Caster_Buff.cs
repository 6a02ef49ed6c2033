/*
 * A spell buff that slows or speeds the target through component 1. After at least four seconds it
 * jumps once to a random nearby victim of the spell's target types. SpreadBuff applies the source
 * spell's on-hit buffs to that victim, plays the spell's trail particle and fire sound there, and
 * sets this buff's duration to zero. Clones get a replication count taken from this one.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Hot_Feet_Caster_Buff : Buff
    {
        /// <summary>
        /// Game time when the buff was built; SpreadBuff measures the four-second wait from this
        /// value.
        /// </summary>
        private System.TimeSpan fireTime;
        /// <summary>
        /// The radius is compared against Vector2.Distance between body positions, so it is in
        /// physics world units, not pixels.
        /// </summary>
        private float spreadRadius = 4;
        private int replicationCount;
        private bool replicate = true;

        public Spell_Hot_Feet_Caster_Buff(Spell source, int replication)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.HotFeetCasterBuff];
            source_type = Utilities.UpdatableType.Spell;
            this.source = source;
            fireTime = this.source.screen_source.time.gameTime;
            replicationCount = replication;
        }

        /// <summary>
        /// Uses post-decrement, so the clone gets the current count and this buff's count drops
        /// afterwards. For example, with a count of 3 the clone receives 3 and this buff keeps 2.
        /// </summary>
        public override Buff Clone()
        {
            //Create a blank version of this buff.
            Spell_Hot_Feet_Caster_Buff newBuff = new Spell_Hot_Feet_Caster_Buff((Spell)source, replicationCount--);

            //Copy its contents from this buff
            Copy(newBuff);

            //return the copy.
            return newBuff;
        }

        /// <summary>
        /// Once the buff has been active long enough, passes it on to a random victim within the spread radius.
        /// </summary>
        /// <param name="b">The buff to spread.</param>
        public static void SpreadBuff(Buff b)
        {
            Spell_Hot_Feet_Caster_Buff oldBuff = b as Spell_Hot_Feet_Caster_Buff;

            if (oldBuff.replicate)
            {
                // Two conditions must both hold: the buff still has duration left, and at least 4
                // seconds of game time have passed since fireTime.
                if (oldBuff.buff_duration > 0 && oldBuff.source.screen_source.time.gameTime.TotalSeconds - oldBuff.fireTime.TotalSeconds >= 4)
                {
                    // Candidates are every object in the current room whose type the source spell
                    // treats as a possible entity victim.
                    List<Updatable> potentialVictims = oldBuff.source.screen_source.current_room.GetAllObjects(((Spell)oldBuff.source).GetPotentialEntityVictimTypes());
                    // Drops every candidate farther than spreadRadius from the afflicted body.
                    // Anyone left, including one standing exactly on the edge, can be picked.
                    potentialVictims.RemoveAll(u => Vector2.Distance(oldBuff.afflicted_updatable.body.Position, u.body.Position) > oldBuff.spreadRadius);

                    if (potentialVictims.Count > 0)
                    {
                        int select = Globals.RandomInt(potentialVictims.Count);
                        // Spreading applies the spell's AppliesOnHit buffs from b.source, so the
                        // victim gets new buffs built by the spell rather than this instance.
                        UberLibrary.uber_Misc.ApplyBuffs(potentialVictims[select], b.source, Utilities.Enums.BuffSourceList.AppliesOnHit);
                        oldBuff.source.screen_source.TriggerPEMParticle(((Spell)oldBuff.source).particle_trail, potentialVictims[select].MyPositionInPixels);
                        oldBuff.source.screen_source.PlaySEMSoundEffect(potentialVictims[select].body.Position, ((Spell)oldBuff.source).s_fire, ((Spell)oldBuff.source).s_fire_volume, ((Spell)oldBuff.source).s_fire_cooldown);
                        // Zeroing the duration ends this buff, and the first check above then
                        // blocks any further spread from it.
                        oldBuff.buff_duration = 0;
                    }
                }
            }
        }

        public override void TotalRecalculateCustom()
        {
            // Component 1 becomes move_speed on every full recalculation.
            move_speed = GetComponent(1);
        }
    }
}
