/*
 * Defines the buff a molten lake applies on contact, taking its data from entry 347 of the master
 * buff list and recording the placer as its source.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Utilities;
using Runers.Framework;

namespace Runers.Objects
{
    class Eruption_MoltenLake_Buff : Buff
    {
        public Eruption_MoltenLake_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[347];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
