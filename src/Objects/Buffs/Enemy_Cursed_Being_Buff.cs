/*
 * Defines an enemy-sourced buff that, each time it is recalculated, applies just one of seven stat
 * changes, chosen at random.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs
{
    class Enemy_Cursed_Being_Buff : Buff
    {
        public Enemy_Cursed_Being_Buff(Updatable source) : base()
        {
            // The buff data comes from the shared master buff list at a fixed index, so that list
            // must already be filled when the buff is built.
            buff_data = MasterSpellObject.master_buff_list[297];
            source_type = UpdatableType.Enemy;
            this.source = source;
        }
        public override Buff Clone()
        {
            // Clone builds a new instance through the constructor with the same source, then calls
            // Copy on it.
            Enemy_Cursed_Being_Buff b = new Enemy_Cursed_Being_Buff(source);
            Copy(b);
            return b;
        }
        public override void TotalRecalculateCustom()
        {
            // Globals.RandomInt(7) selects one of cases 0 to 6. Each call sets only one field; for
            // example, a roll of 3 sets damage_input to 1.25 and this method leaves the other six
            // fields untouched.
            switch (Globals.RandomInt(7))
            {
                case 0:
                    move_speed = .75f;
                    break;
                case 1:
                    cooldown = 1.25f;
                    break;
                case 2:
                    damage_output = .75f;
                    break;
                case 3:
                    damage_input = 1.25f;
                    break;
                case 4:
                    knockback = .25f;
                    break;
                case 5:
                    bullet_duration = .5f;
                    break;
                case 6:
                    bullet_speed = .5f;
                    break;

            }
        }
    }
}
