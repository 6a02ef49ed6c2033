/*
 * Builds the room list for one dungeon floor on a 10x10 grid of room IDs, or rebuilds one from
 * given ID and exit grids. GenerateFloor picks a tileset, grows rooms breadth-first from the
 * centre cell with randomFit choosing each new room's exit code, trims the surplus, may attach a
 * boss room, then prunes exits with removeExtraExits and marks the start, connector, stairs and
 * event rooms. Exit codes are integers whose decimal digits name open sides (1 north, 2 east, 3
 * south, 4 west), and hasExit reads them. A room's ID is also its index in the list, so grid cells
 * double as list indexes.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Utilities
{
    public class FloorGenerator
    {
        public const int ui_height = 16 * 5; //80

        public static List<Room> GenerateFloor(int level, PhysicsGameScreen source)
        {
            // Select the FLOOR TILESET //

            switch (level)
            {
                // On levels 1, 4, 7, 10 and 11 a fresh tileset is drawn; every other level reuses
                // the flag saved in Globals.current_tileset, so one tileset carries over the
                // floors until the next of these levels.
                case 1: case 4: case 7: case 10: case 11: source.tileset = TilesetLibrary.GetRandomTileset(level); break;
                default: source.tileset = TilesetLibrary.GetSpecificTileset(Globals.current_tileset); break;
            }

            if (source.ScreenManager != null) //HACK to make refreshboss not crash the game with sharedgraphicsdevice
            {
                // Without a screen manager the tileset is kept but its texture is not loaded here.
                source.tileset.texture = source.ScreenManager.Content.Load<Texture2D>(source.tileset.texture_path); source.tileset.texture.Name = source.tileset.name;
            }
                       
            // Saved so the default branch above picks the same tileset on the next floor.
            Globals.current_tileset = source.tileset.flag;

            // Generate the Floor Plan //

            bool create_boss_room = false;

            // Example: levels 3, 6 and 9 get a boss room, and so does every level from 10 up;
            // level 4 does not.
            if (level % 3 == 0 || level >= 10) { create_boss_room = true; } else { create_boss_room = false; }

            int rooms_to_make = Globals.RandomInt(5) + 9 + (int)(level / 4);
            // Connectors are added on top of the base count, so growth aims for both together
            // before any boss room. Example: 15 base rooms give 15 * 0.2 = 3 connectors, for 18
            // rooms in all.
            int connectors = uber_Misc.Round(rooms_to_make * 0.2f); rooms_to_make += connectors;
            int roomID = 0;

            // Indexed [x, y]; each cell holds the ID of the room there, or -1 when empty.
            int[,] grid = new int[10, 10]; // 10x10 Grid of all Room Exits //

            // rooms is a breadth-first queue of rooms whose exits still need children; madeRooms
            // holds every placed room in ID order, so madeRooms[id] is the room with that ID.
            List<Room> rooms = new List<Room>();
            List<Room> madeRooms = new List<Room>();

            Room room;

            // Every non-empty set of sides, written with ascending digits; randomFit filters this
            // list for each new room.
            List<int> final_rooms = new List<int>() { 1, 2, 3, 4, 12, 13, 14, 23, 24, 34, 123, 124, 134, 234, 1234 };

            for (int y = 0; y < 10; y++)
            {
                for (int x = 0; x < 10; x++)
                {
                    grid[x, y] = -1;
                }
            }

            // Room 0 sits at the centre cell (5, 5), so any of its exits leads to a cell inside
            // the grid.
            room = new Room(0, source);
            room.setExits(final_rooms[Globals.RandomInt(final_rooms.Count)]);
            rooms.Add(room);
            grid[5, 5] = rooms[0].getID();
            rooms[0].setMapX(5);
            rooms[0].setMapY(5);
            madeRooms.Add(rooms[0]);

            while (madeRooms.Count < rooms_to_make)
            {
                // The queue runs dry when every frontier room has no free exits left before enough
                // rooms exist; the layout is then discarded and regrown from a new room 0, which
                // becomes rooms[0] again because the queue is empty.
                if (rooms.Count == 0)
                {
                    madeRooms.Clear(); roomID = 0;

                    for (int y = 0; y < 10; y++)  // Clear the Grid and start this awful Room Spawning from the beginning //
                    {
                        for (int x = 0; x < 10; x++)
                        {
                            grid[x, y] = -1;
                        }
                    }

                    room = new Room(0, source);
                    room.setExits(final_rooms[Globals.RandomInt(final_rooms.Count)]);
                    rooms.Add(room);
                    grid[5, 5] = rooms[0].getID();
                    rooms[0].setMapX(5);
                    rooms[0].setMapY(5);
                    madeRooms.Add(rooms[0]);
                }

                // A child is made only through an open exit of the front room into an empty cell.
                // No bounds check is needed here because randomFit never gives a room an exit
                // toward the grid edge.
                if (hasExit(rooms[0].getExits(), 1) && roomID < rooms_to_make && grid[rooms[0].getMapX(), rooms[0].getMapY() - 1] == -1)
                {
                    roomID++;
                    room = new Room(roomID, source);
                    room.setMapX(rooms[0].getMapX());
                    room.setMapY(rooms[0].getMapY() - 1);
                    // While the front room is the only one queued, bonus_required is 1, asking the
                    // first child for an exit beyond the link back so the queue keeps growing;
                    // later children get 0 since rooms.Count has risen.
                    room.setExits(randomFit(room, madeRooms, grid, final_rooms, rooms.Count == 1 ? 1 : 0));
                    grid[room.getMapX(), room.getMapY()] = room.getID();
                    rooms.Add(room);
                    madeRooms.Add(room);
                }

                // East case, the same steps with x + 1; the new room's code is forced to include 4
                // because its west neighbour opens toward it.
                if (hasExit(rooms[0].getExits(), 2) && roomID < rooms_to_make && grid[rooms[0].getMapX() + 1, rooms[0].getMapY()] == -1)
                {
                    roomID++;
                    room = new Room(roomID, source);
                    room.setMapX(rooms[0].getMapX() + 1);
                    room.setMapY(rooms[0].getMapY());
                    room.setExits(randomFit(room, madeRooms, grid, final_rooms, rooms.Count == 1 ? 1 : 0));
                    grid[room.getMapX(), room.getMapY()] = room.getID();
                    rooms.Add(room);
                    madeRooms.Add(room);
                }

                // South case with y + 1; the child's code must include 1.
                if (hasExit(rooms[0].getExits(), 3) && roomID < rooms_to_make && grid[rooms[0].getMapX(), rooms[0].getMapY() + 1] == -1)
                {
                    roomID++;
                    room = new Room(roomID, source);
                    room.setMapX(rooms[0].getMapX());
                    room.setMapY(rooms[0].getMapY() + 1);
                    room.setExits(randomFit(room, madeRooms, grid, final_rooms, rooms.Count == 1 ? 1 : 0));
                    grid[room.getMapX(), room.getMapY()] = room.getID();
                    rooms.Add(room);
                    madeRooms.Add(room);
                }

                // West case with x - 1; the child's code must include 2.
                if (hasExit(rooms[0].getExits(), 4) && roomID < rooms_to_make && grid[rooms[0].getMapX() - 1, rooms[0].getMapY()] == -1)
                {
                    roomID++;
                    room = new Room(roomID, source);
                    room.setMapX(rooms[0].getMapX() - 1);
                    room.setMapY(rooms[0].getMapY());
                    room.setExits(randomFit(room, madeRooms, grid, final_rooms, rooms.Count == 1 ? 1 : 0));
                    grid[room.getMapX(), room.getMapY()] = room.getID();
                    rooms.Add(room);
                    madeRooms.Add(room);
                }

                // The front room's exits are all handled, so it leaves the queue.
                rooms.RemoveAt(0);
            }

            // roomID can reach rooms_to_make, so madeRooms may hold one room too many; the newest
            // rooms are dropped and their cells cleared, and exits that pointed at them are pruned
            // later by removeExtraExits.
            while (madeRooms.Count > rooms_to_make)
            {
                grid[madeRooms[madeRooms.Count - 1].getMapX(), madeRooms[madeRooms.Count - 1].getMapY()] = -1; 
                madeRooms.RemoveAt(madeRooms.Count - 1);
            }

            /////////////////////////////////////////////////////////////////////// BOSS ROOMS ///////////////////////////////////////////////////////////////

            if (create_boss_room == true)
            {
            // Scans in ID order and attaches the boss room beside the first room with a free,
            // in-bounds side, trying north, east, south and west; the boss room's only exit faces
            // back and AddExit opens the matching side on its neighbour. Its ID is
            // madeRooms.Count, keeping ID and index equal. If no side qualifies, no boss room is
            // made.
            for (int i = 0; i < madeRooms.Count; i++)
            {
                // A side on the map edge is skipped, so the grid is only read inside its bounds.
                if (madeRooms[i].northExit == -1 && madeRooms[i].getMapY() - 1 >= 0 && grid[madeRooms[i].getMapX(), madeRooms[i].getMapY() - 1] == -1)
                {
                    room = new Room(madeRooms.Count, source);
                    room.setMapX(madeRooms[i].getMapX());
                    room.setMapY(madeRooms[i].getMapY() - 1);
                    room.setExits(3); room.boss_room = true;
                    grid[room.getMapX(), room.getMapY()] = room.getID();
                    madeRooms.Add(room);
                    madeRooms[i].AddExit(1);
                    break;
                }
                else if (madeRooms[i].eastExit == -1 && madeRooms[i].getMapX() + 1 <= 9 && grid[madeRooms[i].getMapX() + 1, madeRooms[i].getMapY()] == -1)
                {
                    room = new Room(madeRooms.Count, source);
                    room.setMapX(madeRooms[i].getMapX() + 1);
                    room.setMapY(madeRooms[i].getMapY());
                    room.setExits(4); room.boss_room = true;
                    grid[room.getMapX(), room.getMapY()] = room.getID();
                    madeRooms.Add(room);
                    madeRooms[i].AddExit(2);
                    break;
                }
                else if (madeRooms[i].southExit == -1 && madeRooms[i].getMapY() + 1 <= 9 && grid[madeRooms[i].getMapX(), madeRooms[i].getMapY() + 1] == -1)
                {
                    room = new Room(madeRooms.Count, source);
                    room.setMapX(madeRooms[i].getMapX());
                    room.setMapY(madeRooms[i].getMapY() + 1);
                    room.setExits(1); room.boss_room = true;
                    grid[room.getMapX(), room.getMapY()] = room.getID();
                    madeRooms.Add(room);
                    madeRooms[i].AddExit(3);
                    break;
                }
                else if (madeRooms[i].westExit == -1 && madeRooms[i].getMapX() - 1 >= 0 && grid[madeRooms[i].getMapX() - 1, madeRooms[i].getMapY()] == -1)
                {
                    room = new Room(madeRooms.Count, source);
                    room.setMapX(madeRooms[i].getMapX() - 1);
                    room.setMapY(madeRooms[i].getMapY());
                    room.setExits(2); room.boss_room = true;
                    grid[room.getMapX(), room.getMapY()] = room.getID();
                    madeRooms.Add(room);
                    madeRooms[i].AddExit(4);
                    break;
                }
            }
            }

            ///////////////////////////////////////////////////////////////////////// FIX EXITS & ROOM AURAS //////////////////////////////////////////////////////

            for (int i = 0; i < madeRooms.Count; i++)
            {
                // removeExtraExits keeps only sides that meet a neighbour with the facing exit,
                // dropping links to trimmed rooms and empty cells; setExitVariables then reads the
                // pruned code, and all rooms share one grid array.
                removeExtraExits(madeRooms[i], grid, ref madeRooms);
                if (!madeRooms[i].boss_room && !madeRooms[i].connector_room) { madeRooms[i].GenerateRoomAura(level); }
                madeRooms[i].setExitVariables(grid);
                madeRooms[i].grid = grid;
            }

            /////////////////////////////////////////////////////////////////////////// SPICE UP THE FLOOR ////////////////////////////////////////////////////////

            int current_room_choice; // The starting room must not be the boss room or next to it //

            while (true)
            {
                current_room_choice = Globals.RandomInt(madeRooms.Count);

                // After setExitVariables each side holds the neighbour's ID, -1 for none, so it
                // indexes madeRooms directly; a pick is redrawn while it is the boss room or
                // touches it.
                if ((madeRooms[current_room_choice].northExit != -1 && madeRooms[madeRooms[current_room_choice].northExit].boss_room == true) || (madeRooms[current_room_choice].eastExit != -1 && madeRooms[madeRooms[current_room_choice].eastExit].boss_room == true) || (madeRooms[current_room_choice].southExit != -1 && madeRooms[madeRooms[current_room_choice].southExit].boss_room == true) || (madeRooms[current_room_choice].westExit != -1 && madeRooms[madeRooms[current_room_choice].westExit].boss_room == true) || madeRooms[current_room_choice].boss_room == true) { continue; }
                else break;
            }

            madeRooms[current_room_choice].current_room = true;

            // Connector Rooms are 'blank' rooms. They're just a filler //

            while (connectors > 0)
            {
                // Draws repeat until enough rooms that are neither the boss room nor the start
                // room have been made connectors.
                Room r = madeRooms[Globals.RandomInt(madeRooms.Count)];
                if (r.boss_room == false && r.current_room == false)
                {
                    r.SetConnectorRoom();
                    connectors--;
                }
            }

            // Assign random room layouts //

            for (int i = 0; i < madeRooms.Count; i++)
            {
                madeRooms[i].layout = RoomLayoutLibrary.GetRandomRoomLayout(level, source.tileset.flag);
                // The start room's random layout is replaced with layouts[0], and it loses its
                // centre column.
                if (madeRooms[i].current_room) { madeRooms[i].center_column_allowed = false; madeRooms[i].layout = RoomLayoutLibrary.layouts[0]; }
            }

            // Find the Stairs //

            if (create_boss_room == true)
            {
            // On boss floors the stairs go in the boss room; otherwise a random room that is
            // neither the start room nor a connector gets them.
            for (int i = 0; i < madeRooms.Count; i++)
            {
                if (madeRooms[i].boss_room) { madeRooms[i].stairs = true; break; }
            }
            }else
            {
                int rr;
                while (true)
                {
                    rr = Globals.RandomInt(madeRooms.Count);
                    if (madeRooms[rr].current_room != true && madeRooms[rr].connector_room != true) break;
                }
                madeRooms[rr].stairs = true;
            }

            // Assign random event rooms! //

            int extra_room_events = (int)Globals.RandomFloatBetween(1.0f, 2.05f);
            // Truncating the float gives 1 for draws below 2.0 and 2 only for draws from 2.0 to
            // 2.05, so a second event room is rare.
            for (int f = 0; f < extra_room_events; f++)
            {                
                int rando_room_choice = 0;
                
                do
                {
                    rando_room_choice = Globals.RandomInt(madeRooms.Count);
                } while (madeRooms[rando_room_choice].boss_room == true || madeRooms[rando_room_choice].current_room == true || madeRooms[rando_room_choice].stairs == true || madeRooms[rando_room_choice].connector_room == true || madeRooms[rando_room_choice].event_handler != null);

                // needs_handler takes a random index among the EventRoom names; chosen rooms skip
                // the boss, start, stairs and connector rooms, and event rooms get no centre
                // column.
                madeRooms[rando_room_choice].needs_handler = Globals.RandomInt(System.Enum.GetNames(typeof(Enums.EventRoom)).Length);
                madeRooms[rando_room_choice].center_column_allowed = false;
            }

            return madeRooms;
        }

        /// <summary>
        /// Rebuilds a floor from a given ID grid and exit grid instead of generating one, always
        /// with the first tileset.
        /// </summary>
        public static List<Room> BuildFloor(PhysicsGameScreen source, int[,] id_grid, int[,] exits_grid)
        {
            source.tileset = TilesetLibrary.tilesets[0];
            source.tileset.texture = source.ScreenManager.Content.Load<Texture2D>(source.tileset.texture_path); source.tileset.texture.Name = source.tileset.name;

            // The given grids are read as [row, column] and transposed in place into [x, y], so
            // the caller's arrays change too. Example: the value at id_grid[2, 7] ends up at
            // id_grid[7, 2].
            int[,] temp_id_grid = (int[,])id_grid.Clone(); //transposing the grids
            int[,] temp_exits_grid = (int[,])exits_grid.Clone();
            for (int y = 0; y < 10; y++)
            {
                for (int x = 0; x < 10; x++)
                {
                    id_grid[x, y] = temp_id_grid[y, x];
                    exits_grid[x, y] = temp_exits_grid[y, x];
                }
            }

            List<Room> rooms = new List<Room>(); int i = 0;

            // Rooms are gathered by ascending ID, one full scan per ID, stopping at the first ID
            // not found; IDs must run 0, 1, 2 without gaps, and any ID after a gap is ignored.
            // Each room takes its exit code from the same cell.
            while (true)
            {
                bool msg = false;

                for (int x = 0; x < 10; x++)
                {
                    for (int y = 0; y < 10; y++)
                    {
                        if (id_grid[x, y] == i)
                        {
                            msg = true;
                            Room room = new Room(i, source);
                            room.setMapX(x);
                            room.setMapY(y);
                            room.setExits(exits_grid[x, y]);
                            rooms.Add(room);
                        }
                    }
                }
                if (msg == false) { break; }

                i++;
            }

            for (int i2 = 0; i2 < rooms.Count; i2++)
            {
                rooms[i2].grid = id_grid;
                rooms[i2].setExitVariables(id_grid);
                rooms[i2].center_column_allowed = false;
                // Every rebuilt room gets type 0 and the same fixed size of 38 by 18.
                rooms[i2].override_type = 0; rooms[i2].override_width = 38; rooms[i2].override_height = 18;
            }

            // Room 0 is the start room.
            rooms[0].current_room = true;
            return rooms;
        }

        /// <summary>
        /// Returns an exit code from exits that fits room's cell: sides toward a neighbour whose
        /// code opens back must be open, sides toward the edge or a neighbour without that exit
        /// must be closed, and bonus_required extra open sides are sought on empty neighbours.
        /// rooms is indexed by ID through grid.
        /// </summary>
        public static int randomFit(Room room, List<Room> rooms, int[,] grid, List<int> exits, int bonus_required)
        {
            bool reject = false;
            List<int> matches = new List<int>();

            #region no attempted rejection
            for (int i = 0; i < exits.Count; i++)
            {
                matches.Add(exits[i]);
            }
            #endregion

            #region 12 possibilities
            bool already_north_exit = false;
            bool already_east_exit = false;
            bool already_south_exit = false;
            bool already_west_exit = false;

            bool north_exit_option = true;
            bool east_exit_option = true;
            bool south_exit_option = true;
            bool west_exit_option = true;

            int bonus_access = 0;

            #region find boundaries
            // Example: a room at (5, 4) above a room 0 with exit 1, other neighbours empty, finds
            // south required and bonus_access 1, so only codes holding 3 survive, such as 3, 13,
            // 23 or 1234.
            if (room.getMapY() - 1 < 0) { north_exit_option = false; }
            else if (grid[room.getMapX(), room.getMapY() - 1] != -1)
            {
                if (hasExit(rooms[grid[room.getMapX(), room.getMapY() - 1]].getExits(), 3)) { already_north_exit = true; bonus_access++; }
                else { north_exit_option = false; }
            }

            if (room.getMapX() + 1 > 9) { east_exit_option = false; }
            else if (grid[room.getMapX() + 1, room.getMapY()] != -1)
            {
                if (hasExit(rooms[grid[room.getMapX() + 1, room.getMapY()]].getExits(), 4)) { already_east_exit = true; bonus_access++; }
                else { east_exit_option = false; }
            }

            if (room.getMapY() + 1 > 9) { south_exit_option = false; }
            else if (grid[room.getMapX(), room.getMapY() + 1] != -1)
            {
                if (hasExit(rooms[grid[room.getMapX(), room.getMapY() + 1]].getExits(), 1)) { already_south_exit = true; bonus_access++; }
                else { south_exit_option = false; }
            }

            if (room.getMapX() - 1 < 0) { west_exit_option = false; }
            else if (grid[room.getMapX() - 1, room.getMapY()] != -1)
            {
                if (hasExit(rooms[grid[room.getMapX() - 1, room.getMapY()]].getExits(), 2)) { already_west_exit = true; bonus_access++; }
                else { west_exit_option = false; }
            }
            #endregion
            System.Random rando = new System.Random();
            for (int x = 0; x < 100; x++)
            {
                // Runs up to 100 draws and stops once bonus_required is used up; a draw of 0 tries
                // the four sides in turn, marking each allowed side not yet required as required.
                if (bonus_required <= 0) break;
                int bonus_choice = rando.Next(4);
                if (bonus_choice == 0) { if (north_exit_option == true) { if (already_north_exit == false) { already_north_exit = true; bonus_access++; bonus_required--; } } }
                if (bonus_choice == 0) { if (east_exit_option == true) { if (already_east_exit == false) { already_east_exit = true; bonus_access++; bonus_required--; } } }
                if (bonus_choice == 0) { if (south_exit_option == true) { if (already_south_exit == false) { already_south_exit = true; bonus_access++; bonus_required--; } } }
                if (bonus_choice == 0) { if (west_exit_option == true) { if (already_west_exit == false) { already_west_exit = true; bonus_access++; bonus_required--; } } }
            }
            // A code is dropped if it opens a forbidden side or lacks a required one; access
            // counts the required sides it contains and must reach bonus_access. i steps back
            // after a removal so the next code is not skipped.
            for (int i = 0; i < matches.Count; i++)
            {
                int access = 0;
                if (matches[i].ToString().Contains("1")) { if (already_north_exit == true) { access++; } if (north_exit_option == false) { reject = true; } }
                if (matches[i].ToString().Contains("2")) { if (already_east_exit == true) { access++; } if (east_exit_option == false) { reject = true; } }
                if (matches[i].ToString().Contains("3")) { if (already_south_exit == true) { access++; } if (south_exit_option == false) { reject = true; } }
                if (matches[i].ToString().Contains("4")) { if (already_west_exit == true) { access++; } if (west_exit_option == false) { reject = true; } }

                if (reject == true || access < bonus_access) { matches.RemoveAt(i); i--; }
                reject = false;
            }
            #endregion

            return matches[new System.Random().Next(matches.Count)];
        }

        /// <summary>
        /// Digit test on the decimal text: hasExit(134, 3) is true and hasExit(134, 2) is false.
        /// </summary>
        public static bool hasExit(int code, int direction)
        {
            if (code.ToString().Contains(direction.ToString()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds r's exit code in 1, 2, 3, 4 order from the sides open on r that meet a
        /// neighbour opening the facing side, and writes it straight to r.exits; rooms is indexed
        /// by ID.
        /// </summary>
        public static void removeExtraExits(Room r, int[,] grid, ref List<Room> rooms)
        {
            bool code_1 = false;
            bool code_2 = false;
            bool code_6 = false;
            bool code_5 = false;
            string final_code = "";
            if (r.getExits().ToString().Contains("1") && grid[r.getMapX(), r.getMapY() - 1] != -1 && hasExit(rooms[grid[r.getMapX(), r.getMapY() - 1]].getExits(), 3)) { code_1 = true; }
            if (r.getExits().ToString().Contains("2") && grid[r.getMapX() + 1, r.getMapY()] != -1 && hasExit(rooms[grid[r.getMapX() + 1, r.getMapY()]].getExits(), 4)) { code_2 = true; }
            if (r.getExits().ToString().Contains("3") && grid[r.getMapX(), r.getMapY() + 1] != -1 && hasExit(rooms[grid[r.getMapX(), r.getMapY() + 1]].getExits(), 1)) { code_6 = true; }
            if (r.getExits().ToString().Contains("4") && grid[r.getMapX() - 1, r.getMapY()] != -1 && hasExit(rooms[grid[r.getMapX() - 1, r.getMapY()]].getExits(), 2)) { code_5 = true; }

            if (code_1.Equals(true)) { final_code = final_code + "1"; }
            if (code_2.Equals(true)) { final_code = final_code + "2"; }
            if (code_6.Equals(true)) { final_code = final_code + "3"; }
            if (code_5.Equals(true)) { final_code = final_code + "4"; }
            r.exits = System.Convert.ToInt32(final_code);
        }

    }
}
