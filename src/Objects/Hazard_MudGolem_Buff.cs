/*
 * Buff placed by a hazard source that takes its data from the MudSlideBuff entry of the master
 * buff list and adds no custom behavior.
 */
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects
{
    class Hazard_MudGolem_Buff : Buff
    {
        public Hazard_MudGolem_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Enums.MasterBuffList.MudSlideBuff];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
