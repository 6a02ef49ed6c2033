/*
 * Marks rooms on the local player's screen as explored, with reach growing by trait level; Apply
 * and Unapply only defer to the base trait. Level 1 reveals rooms that have an event handler and
 * records each one in the player's statistics. Level 2 also reveals stair rooms, without recording
 * them. Any other level reveals the same rooms as level 2, plus level minus 2 random unexplored
 * rooms.
 */
using System.Collections.Generic;
using System.Linq;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

using UberLibrary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Trait_Farsight : Trait
    {
        public Trait_Farsight(Updatable host) : base(host, Utilities.Enums.MasterTraitList.Farsight)
        {
        }

        public override string GetEffectString(int effect_level)
        {
            return GameText.TraitLibraryFarsightDescription;
        }

        public override void Apply()
        {
            BaseApply();
        }

        public override void Unapply()
        {
            BaseUnapply();
        }

        public void RevealRooms()
        {
            if (level == 1)
            {
                foreach (Room r in (from x in RoomController.MyPlayer().screen_source.rooms
                                   where x.event_handler != null
                                   select x))
                {
                    r.explored = true;
                    // RoomDiscovered is called for every matched room, even one that was already
                    // explored.
                    RoomController.MyPlayer().statistics.RoomDiscovered();
                }
            }
            else if (level == 2)
            {
                foreach (Room r in (from x in RoomController.MyPlayer().screen_source.rooms
                                   where (x.event_handler != null || x.stairs)
                                   select x))
                {
                    r.explored = true;
                }
            }
            else
            {
                foreach (Room r in (from x in RoomController.MyPlayer().screen_source.rooms
                                   where (x.event_handler != null || x.stairs)
                                   select x))
                {
                    r.explored = true;
                }
                // Level 4 gives 2 extra picks. The unexplored list is rebuilt on each pass, so no
                // room is picked twice, and a pass does nothing when none remain. For levels below
                // 3, amount is zero or negative and the loop does not run.
                int amount = level - 2;
                for (int i = 0; i < amount; ++i)
                {
                    List<Room> unexplored = (from x in RoomController.MyPlayer().screen_source.rooms
                                             where (!x.explored)
                                             select x).ToList<Room>();
                    int available_choices = unexplored.Count;
                    if (available_choices > 0)
                    {
                        int choice = Globals.RandomInt(available_choices);

                        unexplored[choice].explored = true;
                    }
                }
            }
        }
    }
}
