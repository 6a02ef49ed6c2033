using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    ///<summary>Class Spell_SpeedBoss1_TimeBubble_MoveBuff_Friendly
    ///Used by all friend updatablesto get thier movement speed boost
    ///Used inside Spell_SpeedBoss1_TimeBubble_Buff_Placer.</summary>
    class Spell_SpeedBoss1_TimeBubble_MoveBuff_Friendly : Buff
    {
        /// <summary>
        /// Its source is recorded as a buff placer, so the boost is tied to the bubble placer and
        /// not to an enemy.
        /// </summary>
        public Spell_SpeedBoss1_TimeBubble_MoveBuff_Friendly(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[279];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
