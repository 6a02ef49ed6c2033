/*
 * Defines the magma mite hazard buff placed by a buff placer. It binds the shared master-list
 * entry and records its source, with no custom recalculation.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_MagmaMite_HazardBuff : Buff
    {
        public Spell_MagmaMite_HazardBuff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.MagmaMiteHazardBuff];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
