/*
 * Defines the Poisongedden buff applied by bullets. Its data comes from the master buff list, and
 * each full recalculation refreshes its damage over time.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Runers.Utilities;
using ProjectMercury;
using Runers.Objects;

using Microsoft.Xna.Framework;

using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Poisongedden_Bullet_Buff : Buff
    {
        public Spell_Poisongedden_Bullet_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.PoisongeddenBuff];
            source_type = UpdatableType.Bullet;
            
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Component 0 sets the damage over time.
            dot_damage = GetComponent(0);
        }
    }
}
