/*
 * Enemy buff that raises exactly one stat multiplier, chosen by an integer type.
 * TotalRecalculateCustom maps 0 to move speed, 1 to damage, 2 to crit damage, 4 to bullet speed, 5
 * to bullet size and 6 to bullet duration, each at 1.25, and 3 to knockback at 1.5. Any other type
 * changes nothing.
 */
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Enemy_Powered_Shrine_Buff : Buff
    {
        int type;

        public Enemy_Powered_Shrine_Buff(Updatable source, int type)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[298];
            source_type = UpdatableType.Enemy;
            this.source = source;
            this.type = type;
        }

        public override Buff Clone()
        {
            Enemy_Powered_Shrine_Buff a = new Enemy_Powered_Shrine_Buff(source, type);
            Copy(a);
            // Type is written again after Copy so the clone keeps this buff's type whatever Copy
            // assigns.
            a.type = type;
            return a;
        }

        public override void TotalRecalculateCustom()
        {
            switch(type)
            {
                case 0:
                    move_speed = 1.25f;
                    break;
                case 1:
                    damage_output = 1.25f;
                    break;
                case 2:
                    crit_damage_output = 1.25f;
                    break;
                case 3:
                    knockback = 1.5f;
                    break;
                case 4:
                    bullet_speed = 1.25f;
                    break;
                case 5:
                    bullet_size = 1.25f;
                    break;
                case 6:
                    bullet_duration = 1.25f;
                    break;
            }
        }
    }
}
