/*
 * A buff credited to the player as its source, with data from master buff list entry 214; its
 * damage over time is recomputed from the current level.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Race_Efreet_DamageBuff : Buff
    {
        public Race_Efreet_DamageBuff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[214];
            source_type = UpdatableType.Player;
            this.source = source;
            source_string = "Player's " + (source as Player).player_race.benefit_title;
        }

        public override void TotalRecalculateCustom()
        {
            // Level 1 gives 5 and level 4 gives 8.
            dot_damage = 5 + Globals.current_level - 1;
        }
    }
}
