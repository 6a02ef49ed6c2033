/*
 * A buff whose data is the magma pit entry of the master buff list, and which records the object
 * that placed it as its source.
 */
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs
{
    class Spell_Phoenix_Matriarch_Magma_Pit_Buff : Buff
    {
        public Spell_Phoenix_Matriarch_Magma_Pit_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.PhoenixMatriarchMagmaPitBuff];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
