/*
 * Debuff that, on every stat recalculation, picks one stat factor at random and sets it. The
 * constructor binds it to buff entry 268 and records the casting spell as its source.
 */
namespace Runers.Objects.Buffs {
    class Spell_Mystic_Seas_Debuff : Buff {

        #region Initialization Methods
        public Spell_Mystic_Seas_Debuff(Spell source) {
            buff_data = MasterSpellObject.master_buff_list[268];
            source_type = Utilities.UpdatableType.Spell;
            this.source = source;
        }
        #endregion

        public override void TotalRecalculateCustom() {
            // The code checks the values 0 to 8, each setting its own fields; any other value
            // leaves every field unchanged. Case 7 is the only one that sets two fields, and case
            // 1 is the only one that sets a factor above 1 on its own.
            int i = Utilities.Globals.RandomInt(9);
            if (i == 0) {
                cooldown = .6f;
            }
            if (i == 1) {
                damage_input = 1.4f;
            }
            if (i == 2) {
                damage_output = .6f;
            }
            if (i == 3) {
                density = .6f;
            }
            if (i == 4) {
                bullet_density = .6f;
            }
            if (i == 5) {
                move_speed = .6f;
            }
            if (i == 6) {
                bullet_duration = .6f;
            }
            if (i == 7) {
                bullet_speed = .6f;
                bullet_duration = 1.3f;
            }
            if (i == 8) {
                bullet_size = .6f;
            }
        }
    }
}
