/*
 * A slow buff whose constructor takes its data from the master buff list and records a Player as
 * its source.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Race_Goblin_SlowBuff : Buff
    {
        public Race_Goblin_SlowBuff(Updatable source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RaceGoblinSlowBuff];
            source_type = UpdatableType.Player;
            this.source = source;
            // Source must be a Player; any other type makes the as-cast null, and this line then
            // throws.
            source_string = "Player's "+(source as Player).player_race.benefit_title;
        }
    }
}
