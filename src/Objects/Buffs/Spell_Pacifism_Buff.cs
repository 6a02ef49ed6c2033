/*
 * Ties this buff to the master buff list entry 147 with a buff-placer source. Each recalculation
 * sets cooldown from GetComponent(1) and global_cooldown from GetComponent(2).
 */
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs
{
    class Spell_Pacifism_Buff : Buff
    {
        #region Constructors
        public Spell_Pacifism_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[147];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.cooldown = GetComponent(1);
            this.global_cooldown = GetComponent(2);
        }
        #endregion
    }
}
