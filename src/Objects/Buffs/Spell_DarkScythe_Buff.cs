/*
 * Ties this buff to the master buff list entry 127 with a bullet source. On each recalculation,
 * the duration is taken from GetComponent(2).
 */
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs
{
    class Spell_DarkScythe_Buff : Buff
    {
        #region Constructors
        public Spell_DarkScythe_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[127];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // The duration comes from GetComponent(2) and replaces whatever buff_data supplied.
            this.buff_duration = GetComponent(2);
        }
        #endregion
    }
}
