/*
 * Ties this buff to the master buff list entry 45 with a bullet source. It has no custom
 * recalculation.
 */
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Buffs
{
    class Spell_Lightning_Spear_Buff : Buff
    {
        #region Constructors
        public Spell_Lightning_Spear_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[45];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }
        #endregion
    }
}
