/*
 * A player-sourced buff built from master buff entry 291, with a reset method that sets all of its
 * modifiers back to 1.
 */
namespace Runers.Objects.Buffs
{
    class Trait_Rune_Infusion_Buff : Buff
    {
        public Trait_Rune_Infusion_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[291];
            this.source_type = Utilities.UpdatableType.Player;
            this.source = source;
        }

        /// <summary>
        /// Sets each modifier to 1 both in buff_data and in this buff's own fields. player_size is
        /// reset only in the buff's fields, and nothing here recalculates afterwards.
        /// </summary>
        public void ResetBuff()
        {
            this.buff_data.cooldown = 1f;
            this.buff_data.bullet_density = 1f;
            this.buff_data.bullet_duration = 1f;
            this.buff_data.bullet_size = 1f;
            this.buff_data.bullet_speed = 1f;
            this.buff_data.damage_input = 1f;
            this.buff_data.damage_output = 1f;
            this.buff_data.density = 1f;
            this.buff_data.move_speed = 1f;
            this.cooldown = 1f;
            this.bullet_density = 1f;
            this.bullet_duration = 1f;
            this.bullet_size = 1f;
            this.bullet_speed = 1f;
            this.damage_input = 1f;
            this.damage_output = 1f;
            this.density = 1f;
            this.player_size = 1f;
            this.move_speed = 1f;
        }
    }
}
