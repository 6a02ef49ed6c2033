/*
 * Buff tied to buff entry 280, with the buff placer passed in recorded as its source.
 */
namespace Runers.Objects.Buffs {
    class Spell_SpeedBoss1_TimeBubble_BulletBuff_Friendly : Buff {
        public Spell_SpeedBoss1_TimeBubble_BulletBuff_Friendly(Updatable source) {
            buff_data = MasterSpellObject.master_buff_list[280];
            source_type = Utilities.UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
