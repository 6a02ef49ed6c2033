using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using UberLibrary;
using FarseerPhysics.SamplesFramework;

namespace Runers.Utilities
{
    /// <summary>
    /// One room of a floor. Rooms sit on the floor's 10x10 map grid and each one owns a
    /// 1280x720 pixel area of the physics world: the HUD band at the top, then the walls around
    /// an interior of 1216x576 pixels. Exits are codes of direction digits (1 north, 2 east,
    /// 3 south, 4 west); a door is a gap in the wall that a door body closes while the room is
    /// locked. The room finds its objects in the screen's object list by position.
    /// </summary>
    public class Room
    {
        public const int WIDTH = 1280, HEIGHT = 720, WALL = 32;
        /// <summary>
        /// Door gaps: width of the north and south doors, height of the east and west ones.
        /// </summary>
        public const int DOOR = 64;

        public int id;
        public PhysicsGameScreen screen_source;

        int map_x, map_y;
        public int exits;
        /// <summary>
        /// Ids of the neighbouring rooms, -1 where there is no exit.
        /// </summary>
        public int northExit = -1, eastExit = -1, southExit = -1, westExit = -1;
        public int[,] grid;

        public bool current_room, explored, locked;
        public bool boss_room, boss_dead, connector_room, stairs;
        public bool center_column_allowed = true;
        /// <summary>
        /// Index into Enums.EventRoom of the event this room gets, -1 for none.
        /// </summary>
        public int needs_handler = -1;
        public EventRoomHandler event_handler;
        public BossHandler boss_handler;

        public RoomLayout layout;
        public int override_type = -1, override_width, override_height;

        public List<Buff> room_buffs = new List<Buff>();
        public List<int> room_buffs_ids = new List<int>();
        public List<int> room_buff_levels = new List<int>();

        public List<Enemy> enemies = new List<Enemy>();
        public List<Destructible> destructibles = new List<Destructible>();
        public List<RoomGridObject> grid_objects = new List<RoomGridObject>();
        /// <summary>
        /// The wall bodies, and the bodies that close the doors while the room is locked.
        /// </summary>
        public List<Body> edges = new List<Body>();
        public List<Body> doors = new List<Body>();

        public int num_healthpack, num_rune, num_stairs;

        // Geometry. Walls, boundaries and RoomCenter are in simulation units, the camera centre
        // and the map corner in display units.
        public float RoomWallLeft, RoomWallRight, RoomWallTop, RoomWallBottom;
        public float world_boundary_left, world_boundary_right, world_boundary_top, world_boundary_bottom;
        public float camera_boundary_left, camera_boundary_top;
        public Vector2 RoomCenter;
        public Vector2 camera_center_position;
        /// <summary>
        /// Origin of the room layout coordinates (uber_Misc.ConvertRoomScreenToWorld adds 40 in x).
        /// </summary>
        public Vector2 room_map_topleft;

        private bool populated;
        private TimeSpan last_aura_time = TimeSpan.Zero;
        private bool fight_started;

        public Room(int id, PhysicsGameScreen source)
        {
            this.id = id;
            screen_source = source;
            SetGeometry();
        }

        #region Map and exits

        public int getID() { return id; }
        public int getMapX() { return map_x; }
        public int getMapY() { return map_y; }
        public void setMapX(int x) { map_x = x; SetGeometry(); }
        public void setMapY(int y) { map_y = y; SetGeometry(); }
        public int getExits() { return exits; }
        public void setExits(int code) { exits = code; }

        /// <summary>
        /// Adds one direction to the exit code, keeping the digits in the order 1234.
        /// </summary>
        public void AddExit(int direction)
        {
            string code = "";
            for (int d = 1; d <= 4; d++)
            {
                if (d == direction || FloorGenerator.hasExit(exits, d))
                    code += d.ToString();
            }
            exits = Convert.ToInt32(code);
        }

        /// <summary>
        /// Reads the neighbour behind each exit from the floor grid.
        /// </summary>
        public void setExitVariables(int[,] grid)
        {
            northExit = FloorGenerator.hasExit(exits, 1) && map_y > 0 ? grid[map_x, map_y - 1] : -1;
            eastExit = FloorGenerator.hasExit(exits, 2) && map_x < 9 ? grid[map_x + 1, map_y] : -1;
            southExit = FloorGenerator.hasExit(exits, 3) && map_y < 9 ? grid[map_x, map_y + 1] : -1;
            westExit = FloorGenerator.hasExit(exits, 4) && map_x > 0 ? grid[map_x - 1, map_y] : -1;
        }

        /// <summary>
        /// The neighbour behind the door of a side (1 to 4), -1 for none.
        /// </summary>
        public int GetExit(int side)
        {
            switch (side)
            {
                case 1: return northExit;
                case 2: return eastExit;
                case 3: return southExit;
                case 4: return westExit;
            }
            return -1;
        }

        /// <summary>
        /// A connector is a blank room: no enemies, aura or event.
        /// </summary>
        public void SetConnectorRoom()
        {
            connector_room = true;
            needs_handler = -1;
            room_buffs.Clear();
            room_buffs_ids.Clear();
            room_buff_levels.Clear();
        }

        void SetGeometry()
        {
            float left = map_x * WIDTH, top = map_y * HEIGHT;
            int ui = FloorGenerator.ui_height;

            camera_boundary_left = ConvertUnits.ToSimUnits(left);
            camera_boundary_top = ConvertUnits.ToSimUnits(top);
            camera_center_position = new Vector2(left + WIDTH / 2, top + HEIGHT / 2);

            RoomWallLeft = ConvertUnits.ToSimUnits(left + WALL);
            RoomWallRight = ConvertUnits.ToSimUnits(left + WIDTH - WALL);
            RoomWallTop = ConvertUnits.ToSimUnits(top + ui + WALL);
            RoomWallBottom = ConvertUnits.ToSimUnits(top + HEIGHT - WALL);
            RoomCenter = new Vector2((RoomWallLeft + RoomWallRight) / 2, (RoomWallTop + RoomWallBottom) / 2);

            world_boundary_left = ConvertUnits.ToSimUnits(left);
            world_boundary_right = ConvertUnits.ToSimUnits(left + WIDTH);
            world_boundary_top = ConvertUnits.ToSimUnits(top);
            world_boundary_bottom = ConvertUnits.ToSimUnits(top + HEIGHT);

            room_map_topleft = new Vector2(left, top + ui + WALL + 8);
        }

        #endregion

        #region Building

        /// <summary>
        /// Picks the room's auras: none on the first floor, then up to one more every three floors.
        /// </summary>
        public void GenerateRoomAura(int level)
        {
            int count = Globals.RandomInt(2 + level / 3);
            if (count > 2)
                count = 2;
            for (int i = 0; i < count; i++)
            {
                RoomAuraPack pack = TerrainPackLibrary.GetRandomRoomAura(room_buffs_ids);
                if (room_buffs_ids.Contains((int)pack.room_aura))
                    continue;
                AddRoomBuff((int)pack.room_aura, 1 + Globals.RandomInt(1 + level / 2));
            }
        }

        /// <summary>
        /// Adds an aura at a power level; it is given to whoever is in the room.
        /// </summary>
        public void AddRoomBuff(int buff_id, int power_level)
        {
            Buff buff = Buff.CreateSpecificRoomBuff(buff_id);
            if (buff == null || buff.buff_data == null)
                return;
            buff.buff_data = MasterSpellObject.master_buff_list[buff.buff_data.unique_object_id].DeepCopy();
            if (buff.buff_data.power_level_apply_function != null)
                buff.buff_data.power_level_apply_function(buff.buff_data, power_level);
            room_buffs_ids.Add(buff_id);
            room_buff_levels.Add(power_level);
            room_buffs.Add(buff);
        }

        /// <summary>
        /// Lays the room's tiles out of the screen's tileset: floor, walls, corners, doors where
        /// the exits are, and doodads.
        /// </summary>
        public void GenerateRoomLayout()
        {
            grid_objects.Clear();
            Tileset t = screen_source.tileset;
            if (t == null)
                return;

            const int cols = 80, rows = 40;
            int wall = WALL / 16;
            int door = DOOR / 16;
            int door_x = cols / 2 - door / 2, door_y = rows / 2 - door / 2;

            // Doors first, so the walls leave their cells free.
            if (FloorGenerator.hasExit(exits, 1)) PlaceDoor(1, t.door_definition_north, door_x, 0, door, wall);
            if (FloorGenerator.hasExit(exits, 2)) PlaceDoor(2, t.door_definition_east, cols - wall, door_y, wall, door);
            if (FloorGenerator.hasExit(exits, 3)) PlaceDoor(3, t.door_definition_south, door_x, rows - wall, door, wall);
            if (FloorGenerator.hasExit(exits, 4)) PlaceDoor(4, t.door_definition_west, 0, door_y, wall, door);

            PlaceTile(t.corner_definition_northwest, 0, 0, wall, wall, RoomGridObject.TileType.Wall);
            PlaceTile(t.corner_definition_northeast, cols - wall, 0, wall, wall, RoomGridObject.TileType.Wall);
            PlaceTile(t.corner_definition_southwest, 0, rows - wall, wall, wall, RoomGridObject.TileType.Wall);
            PlaceTile(t.corner_definition_southeast, cols - wall, rows - wall, wall, wall, RoomGridObject.TileType.Wall);

            FillStrip(t.wall_definition_north, wall, 0, cols - 2 * wall, wall, true);
            FillStrip(t.wall_definition_south, wall, rows - wall, cols - 2 * wall, wall, true);
            FillStrip(t.wall_definition_west, 0, wall, wall, rows - 2 * wall, false);
            FillStrip(t.wall_definition_east, cols - wall, wall, wall, rows - 2 * wall, false);

            // Floor tiles cover the interior.
            Tileset.Tileset_Definition floor = t.flooring_definition;
            if (floor != null)
            {
                for (int y = wall; y < rows - wall; y += floor.Height)
                {
                    for (int x = wall; x < cols - wall; x += floor.Width)
                    {
                        PlaceTile(floor, x, y, Math.Min(floor.Width, cols - wall - x), Math.Min(floor.Height, rows - wall - y), RoomGridObject.TileType.Floor);
                    }
                }
            }

            // Doodads on the floor and along the north wall.
            if (t.floor_doodad_list != null && t.floor_doodad_list.Count > 0)
            {
                int amount = t.floor_doodad_amount.X + Globals.RandomInt(Math.Max(1, t.floor_doodad_amount.Y - t.floor_doodad_amount.X));
                for (int i = 0; i < amount; i++)
                {
                    Tileset.Tileset_Definition def = t.floor_doodad_list[Globals.RandomInt(t.floor_doodad_list.Count)];
                    RoomGridObject o = new RoomGridObject(this);
                    if (o.FindRandomPlace(def.Width, def.Height, RoomGridObject.TileType.FloorDoodad, def.clean,
                        RoomGridObject.TileType.Wall, RoomGridObject.TileType.Door, RoomGridObject.TileType.FloorDoodad)
                        && o.RegisterSingle(def))
                    {
                        o.depth = 1;
                        grid_objects.Add(o);
                    }
                }
            }
            if (t.north_doodad_list != null && t.north_doodad_list.Count > 0)
            {
                for (int x = wall + t.minimum_wall_doodad_spacing; x < cols - wall - 2; x += t.minimum_wall_doodad_spacing + Globals.RandomInt(t.minimum_wall_doodad_spacing + 1))
                {
                    Tileset.Tileset_Definition def = t.north_doodad_list[Globals.RandomInt(t.north_doodad_list.Count)];
                    RoomGridObject o = new RoomGridObject(this);
                    o.SetPosition(x, 0, def.Width, def.Height, RoomGridObject.TileType.WallDoodad);
                    if (!o.Overlaps(RoomGridObject.TileType.Door, RoomGridObject.TileType.WallDoodad) && o.RegisterSingle(def))
                    {
                        o.depth = 3;
                        grid_objects.Add(o);
                    }
                }
            }

            grid_objects = grid_objects.OrderBy(o => o.depth).ToList();
            if (screen_source.ScreenManager != null)
            {
                foreach (RoomGridObject o in grid_objects)
                    o.InitLighting();
            }
        }

        void PlaceDoor(int side, Tileset.Tileset_Definition def, int x, int y, int w, int h)
        {
            RoomGridObject o = new RoomGridObject(this);
            o.SetPosition(x, y, w, h, RoomGridObject.TileType.Door);
            o.Overlaps();
            if (def != null)
                o.RegisterSingle(def);
            else
                o.RegisterSingle(3, Rectangle.Empty, true, RoomGridObject.DoodadsEnum.None);
            o.DoorInit(side);
            o.DoorOpen();
            grid_objects.Add(o);
        }

        void PlaceTile(Tileset.Tileset_Definition def, int x, int y, int w, int h, RoomGridObject.TileType type)
        {
            if (def == null)
                return;
            RoomGridObject o = new RoomGridObject(this);
            o.SetPosition(x, y, w, h, type);
            if (o.Overlaps(RoomGridObject.TileType.Door))
                return;
            if (o.RegisterSingle(def.depth, new Rectangle(def.X * 16, def.Y * 16, w * 16, h * 16), def.clean, def.lighting_enum))
                grid_objects.Add(o);
        }

        /// <summary>
        /// Repeats a wall piece along a strip of cells, leaving the door cells out.
        /// </summary>
        void FillStrip(Tileset.Tileset_Definition def, int x, int y, int w, int h, bool horizontal)
        {
            if (def == null)
                return;
            int step = horizontal ? def.Width : def.Height;
            int length = horizontal ? w : h;
            for (int i = 0; i < length; i += step)
            {
                for (int j = 0; j < step && i + j < length; j++)
                {
                    int cx = horizontal ? x + i + j : x, cy = horizontal ? y : y + i + j;
                    if (FindRoomGridObjects(cx, cy, RoomGridObject.TileType.Door).Count > 0)
                        continue;
                    // One cell wide pieces are cut from the definition, so walls stop at doors.
                    RoomGridObject o = new RoomGridObject(this);
                    o.SetPosition(cx, cy, horizontal ? 1 : w, horizontal ? h : 1, RoomGridObject.TileType.Wall);
                    o.Overlaps();
                    Rectangle source = horizontal
                        ? new Rectangle((def.X + j) * 16, def.Y * 16, 16, h * 16)
                        : new Rectangle(def.X * 16, (def.Y + j) * 16, w * 16, 16);
                    if (o.RegisterSingle(def.depth, source, def.clean, def.lighting_enum))
                        grid_objects.Add(o);
                }
            }
        }

        /// <summary>
        /// The grid objects of the given types that cover a cell.
        /// </summary>
        public List<RoomGridObject> FindRoomGridObjects(int x, int y, params RoomGridObject.TileType[] types)
        {
            return grid_objects.FindAll(o => types.Contains(o.type) && x >= o.X && x < o.X + o.Width && y >= o.Y && y < o.Y + o.Height);
        }

        /// <summary>
        /// Builds the room's walls in the physics world: each side is a wall with a door gap where
        /// there is an exit, a body that closes the gap, and a back wall behind the gap. Calling it
        /// again rebuilds them.
        /// </summary>
        public void FinalizeSetup()
        {
            foreach (Body b in edges.Concat(doors))
                b.Dispose();
            edges.Clear();
            doors.Clear();

            World world = screen_source.World;
            float door = ConvertUnits.ToSimUnits(DOOR) / 2;
            float mid_x = RoomCenter.X, mid_y = RoomCenter.Y;

            // North and south.
            BuildSide(world, FloorGenerator.hasExit(exits, 1), new Vector2(RoomWallLeft, RoomWallTop), new Vector2(RoomWallRight, RoomWallTop),
                new Vector2(mid_x - door, RoomWallTop), new Vector2(mid_x + door, RoomWallTop), new Vector2(0, -ConvertUnits.ToSimUnits(WALL)));
            BuildSide(world, FloorGenerator.hasExit(exits, 3), new Vector2(RoomWallLeft, RoomWallBottom), new Vector2(RoomWallRight, RoomWallBottom),
                new Vector2(mid_x - door, RoomWallBottom), new Vector2(mid_x + door, RoomWallBottom), new Vector2(0, ConvertUnits.ToSimUnits(WALL)));
            // West and east.
            BuildSide(world, FloorGenerator.hasExit(exits, 4), new Vector2(RoomWallLeft, RoomWallTop), new Vector2(RoomWallLeft, RoomWallBottom),
                new Vector2(RoomWallLeft, mid_y - door), new Vector2(RoomWallLeft, mid_y + door), new Vector2(-ConvertUnits.ToSimUnits(WALL), 0));
            BuildSide(world, FloorGenerator.hasExit(exits, 2), new Vector2(RoomWallRight, RoomWallTop), new Vector2(RoomWallRight, RoomWallBottom),
                new Vector2(RoomWallRight, mid_y - door), new Vector2(RoomWallRight, mid_y + door), new Vector2(ConvertUnits.ToSimUnits(WALL), 0));

            SetDoorsClosed(locked);
        }

        void BuildSide(World world, bool has_door, Vector2 start, Vector2 end, Vector2 gap_start, Vector2 gap_end, Vector2 outward)
        {
            if (!has_door)
            {
                edges.Add(CreateWall(world, start, end));
                return;
            }
            edges.Add(CreateWall(world, start, gap_start));
            edges.Add(CreateWall(world, gap_end, end));
            // The sides of the doorway and the wall behind it keep everything inside the room's
            // area.
            edges.Add(CreateWall(world, gap_start, gap_start + outward));
            edges.Add(CreateWall(world, gap_end, gap_end + outward));
            edges.Add(CreateWall(world, gap_start + outward, gap_end + outward));
            doors.Add(CreateWall(world, gap_start, gap_end));
        }

        static Body CreateWall(World world, Vector2 start, Vector2 end)
        {
            Body b = BodyFactory.CreateEdge(world, start, end);
            b.IsStatic = true;
            // Walls are in every category: whatever collides with anything hits them.
            b.CollisionCategories = Category.All;
            return b;
        }

        void SetDoorsClosed(bool closed)
        {
            foreach (Body b in doors)
                b.Enabled = closed;
            foreach (RoomGridObject o in grid_objects)
            {
                if (!o.IsDoor())
                    continue;
                if (closed)
                    o.DoorClose();
                else
                    o.DoorOpen();
            }
        }

        /// <summary>
        /// Fills the room for a floor of the given level: obstacles of its layout, random ones,
        /// a hazard, an enemy pack, and its event. The start room and connectors stay empty; the
        /// boss room gets its boss when it is entered.
        /// </summary>
        public void Populate(int level)
        {
            if (populated)
                return;
            populated = true;

            if (current_room || connector_room || boss_room)
                return;

            Enums.Tilesets flag = screen_source.tileset.flag;
            if (layout != null)
            {
                int health = 0;
                foreach (Rectangle r in layout.rectangle_destructibles)
                {
                    float hp = health < layout.destructible_health.Count ? layout.destructible_health[health] : 30;
                    health++;
                    // Rectangles are filled with small rocks.
                    const int size = 24;
                    for (int y = r.Y; y + size <= r.Bottom + size / 2; y += size)
                        for (int x = r.X; x + size <= r.Right + size / 2; x += size)
                            AddDestructible(Enums.MasterDestructibleList.CaveRock16, uber_Misc.ConvertRoomScreenToWorld(this, x + size / 2, y + size / 2), hp / 4, level);
                }
                for (int i = 0; i < layout.freeform_destructibles.Count; i++)
                {
                    float hp = health < layout.destructible_health.Count ? layout.destructible_health[health] : 30;
                    health++;
                    Point p = layout.freeform_destructibles[i];
                    Enums.MasterDestructibleList type = i < layout.freeform_sizes.Count && layout.freeform_sizes[i] < 32
                        ? Enums.MasterDestructibleList.CaveRock16 : TerrainPackLibrary.GetRandomDestructible(10, level, flag).destructible;
                    AddDestructible(type, uber_Misc.ConvertRoomScreenToWorld(this, p.X, p.Y), hp, level);
                }

                if (layout.allow_random_destructibles)
                {
                    int amount = Globals.RandomInt(4);
                    for (int i = 0; i < amount; i++)
                        AddDestructible(TerrainPackLibrary.GetRandomDestructible(10, level, flag).destructible, RandomPointInRoom(2f), -1, level);
                }
                if (layout.allow_random_hazards && Globals.RandomInt(3) == 0)
                {
                    HazardPack h = TerrainPackLibrary.GetRandomHazard(5 + level, level, flag);
                    BuffPlacer placer = TerrainPackLibrary.SpawnSpecificHazard(h.hazard, RandomPointInRoom(3f), screen_source, -1);
                    if (placer != null)
                    {
                        placer.LoadContent();
                        screen_source.objects.Add(placer);
                    }
                }
            }

            // The pack's difficulty grows with the floor and the chosen difficulty.
            int desired = 15 + 5 * level + 5 * (Globals.difficulty_level - 1) + Globals.RandomInt(16);
            EnemyPack pack = EnemyPackLibrary.GetRandomEnemyPack(desired, level);
            for (int i = 0; i < pack.enemies.Count; i++)
            {
                int amount = i < pack.amounts.Count ? pack.amounts[i] : 1;
                for (int j = 0; j < amount; j++)
                {
                    Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(pack.enemies[i], screen_source, -1);
                    if (e == null)
                        continue;
                    e.LoadContent();
                    e.body.Position = RandomSpawnPoint();
                    // One enemy in ten is a champion, from the second floor on.
                    if (level > 1 && Globals.RandomInt(10) == 0)
                        e.is_champion = true;
                    e.FinalizeSetup();
                    enemies.Add(e);
                    screen_source.objects.Add(e);
                }
            }

            if (needs_handler >= 0 && event_handler == null)
            {
                switch ((Enums.EventRoom)needs_handler)
                {
                    case Enums.EventRoom.Stasis: event_handler = new Stasis_Handler(this); break;
                    case Enums.EventRoom.MagicWrangler: event_handler = new Magic_Wrangler_Handler(this); break;
                    case Enums.EventRoom.Escort: event_handler = new Escort_Handler(this); break;
                    case Enums.EventRoom.HitList: event_handler = new Hit_List_Handler(this); break;
                    case Enums.EventRoom.SurpriseAssault: event_handler = new Surprise_Assault_Handler(this); break;
                    case Enums.EventRoom.PortalProtector: event_handler = new Portal_Protector_Handler(this); break;
                }
            }
        }

        Vector2 RandomSpawnPoint()
        {
            if (layout != null && layout.spawn_regions.Count > 0)
            {
                Rectangle r = layout.spawn_regions[Globals.RandomInt(layout.spawn_regions.Count)];
                Vector2 p = uber_Misc.ConvertRoomScreenToWorld(this, r.X + Globals.RandomFloat(r.Width), r.Y + Globals.RandomFloat(r.Height));
                if (InsideRoomBounds(p, 0.5f))
                    return p;
            }
            return RandomPointInRoom(1.5f);
        }

        void AddDestructible(Enums.MasterDestructibleList type, Vector2 position, float hp, int level)
        {
            Destructible d;
            switch (type)
            {
                case Enums.MasterDestructibleList.CaveRock32: d = new Destructible_CaveRock32(screen_source, position, -1); break;
                case Enums.MasterDestructibleList.Wood: d = new Destructible_Wood(screen_source, position, -1); break;
                case Enums.MasterDestructibleList.Plant: d = new Destructible_Plant(screen_source, position, -1); break;
                default: d = new Destructible_CaveRock16(screen_source, position, -1); break;
            }
            if (hp > 0)
            {
                d.base_hp = hp;
                d.current_hp = hp;
                d.max_hp = hp;
            }
            d.power_level = level - 1;
            d.FinalizeSetup();
            destructibles.Add(d);
            screen_source.objects.Add(d);
        }

        #endregion

        #region Activity

        /// <summary>
        /// Wakes everything in the room. Unless already_locked, a room with living enemies locks
        /// until they are beaten.
        /// </summary>
        public void ActivateRoom(RunersTime time, bool already_locked)
        {
            foreach (Updatable u in GetAllObjects(AllTypes))
            {
                if (u.body != null && !(u is Player))
                    u.Activate();
            }
            foreach (RoomGridObject o in grid_objects)
                o.ActivateLight();

            if (!already_locked && enemies.Exists(e => !e.remove_me))
            {
                Lock();
            }
            else if (stairs && !locked && !boss_room)
            {
                SpawnStairs();
            }
        }

        /// <summary>
        /// Puts the room to sleep when the player leaves it.
        /// </summary>
        public void DeactivateRoom()
        {
            foreach (Updatable u in GetAllObjects(AllTypes))
            {
                if (u.body != null && !(u is Player) && !screen_source.player_summons.Contains(u as Enemy))
                    u.Deactivate();
            }
            foreach (RoomGridObject o in grid_objects)
                o.DeactivateLight();
        }

        public void Lock()
        {
            if (!locked && RoomController.MyPlayer() != null)
                RoomController.MyPlayer().flawless_attempt = true;
            locked = true;
            fight_started = true;
            SetDoorsClosed(true);
        }

        /// <summary>
        /// Opens the doors. A room whose fight is over counts as survived and, if it holds the
        /// stairs, shows them.
        /// </summary>
        public void Unlock(bool quiet = false)
        {
            bool was_locked = locked;
            locked = false;
            SetDoorsClosed(false);

            Player p = RoomController.MyPlayer();
            if (was_locked && fight_started && !quiet && p != null)
            {
                fight_started = false;
                p.statistics.RoomSurvived(p.flawless_attempt);
            }
            if (stairs && (!boss_room || boss_dead) && current_room)
                SpawnStairs();
        }

        void SpawnStairs()
        {
            if (num_stairs > 0 || screen_source.current_room != this)
                return;
            Stairs s = new Stairs(screen_source, -1);
            s.SetBodyPositionRandomAndClear();
            screen_source.objects.Add(s);
        }

        /// <summary>
        /// Runs the room while the player is in it: drops dead enemies, keeps the living ones in
        /// the room, gives the auras, and opens the doors once the fight is won.
        /// </summary>
        public void Update(RunersTime time)
        {
            enemies.RemoveAll(e => e.remove_me);
            destructibles.RemoveAll(d => d.remove_me);

            foreach (Enemy e in enemies)
                e.HandleOutsideRoom(false);

            // Auras are given again a few times a second, so they last while one stays in the room.
            if (room_buffs.Count > 0 && (last_aura_time == TimeSpan.Zero || uber_Misc.has_time_expired(0.1f, last_aura_time, time)))
            {
                last_aura_time = time.gameTime;
                foreach (Updatable u in GetAllObjects(UpdatableType.Player, UpdatableType.Enemy))
                {
                    if (u.body != null && u.buffs != null)
                        uber_Misc.ApplyRoomBuffs(u, room_buffs);
                }
            }

            // An event runs from its start (InitialSpawn): the handler's timer starts on its first
            // update.
            if (event_handler != null && event_handler.active)
                event_handler.Update(time);

            bool event_running = event_handler != null && event_handler.active;
            if (locked && enemies.Count == 0 && !event_running && screen_source.boss_handler == null && boss_handler == null)
            {
                Unlock(false);
            }
        }

        #endregion

        #region Queries

        static readonly UpdatableType[] AllTypes = (UpdatableType[])Enum.GetValues(typeof(UpdatableType));

        /// <summary>
        /// The objects of the given types inside this room: those whose body is in the room's
        /// area, bullets of every spell included, and bodiless ones.
        /// </summary>
        public List<Updatable> GetAllObjects(params UpdatableType[] types)
        {
            return screen_source.GetAllObjects(types).FindAll(u => u.body == null || InsideRoomBoundingBox(u.body.Position));
        }

        public bool InsideRoomBoundingBox(Vector2 position)
        {
            return position.X >= world_boundary_left && position.X <= world_boundary_right
                && position.Y >= world_boundary_top && position.Y <= world_boundary_bottom;
        }

        /// <summary>
        /// Whether a point is inside the walls, at least margin away from them.
        /// </summary>
        public bool InsideRoomBounds(Vector2 position, float margin = 0f)
        {
            return position.X > RoomWallLeft + margin && position.X < RoomWallRight - margin
                && position.Y > RoomWallTop + margin && position.Y < RoomWallBottom - margin;
        }

        public Vector2 RandomPointInRoom(float rooms_distance_from_wall = 1f)
        {
            return new Vector2(
                Globals.RandomFloatBetween(RoomWallLeft + rooms_distance_from_wall, RoomWallRight - rooms_distance_from_wall),
                Globals.RandomFloatBetween(RoomWallTop + rooms_distance_from_wall, RoomWallBottom - rooms_distance_from_wall));
        }

        /// <summary>
        /// A random point at least distance away from a point; after many tries, the farthest one
        /// found.
        /// </summary>
        public Vector2 RandomPointInRoomAwayFrom(float rooms_distance_from_wall, Vector2 away_from, float distance)
        {
            Vector2 best = RandomPointInRoom(rooms_distance_from_wall);
            for (int i = 0; i < 50; i++)
            {
                Vector2 p = RandomPointInRoom(rooms_distance_from_wall);
                if (Vector2.Distance(p, away_from) >= distance)
                    return p;
                if (Vector2.Distance(p, away_from) > Vector2.Distance(best, away_from))
                    best = p;
            }
            return best;
        }

        /// <summary>
        /// A random point along a wall (0 north, 1 east, 2 south, 3 west, as the callers' RandomInt(4)
        /// and (side + 2) % 4 for the opposite wall give; any other value a random one), border away
        /// from it.
        /// </summary>
        public Vector2 RandomSpotOnWall(int side = -1, float border = 0.5f)
        {
            if (side < 0 || side > 3)
                side = Globals.RandomInt(4);
            float x = Globals.RandomFloatBetween(RoomWallLeft + border, RoomWallRight - border);
            float y = Globals.RandomFloatBetween(RoomWallTop + border, RoomWallBottom - border);
            switch (side)
            {
                case 0: return new Vector2(x, RoomWallTop + border);
                case 1: return new Vector2(RoomWallRight - border, y);
                case 2: return new Vector2(x, RoomWallBottom - border);
                default: return new Vector2(RoomWallLeft + border, y);
            }
        }

        /// <summary>
        /// Points along a wall, border away from it and scale apart.
        /// </summary>
        public List<Vector2> GetWallPoints(int side, float border, float scale)
        {
            List<Vector2> points = new List<Vector2>();
            if (scale <= 0)
                return points;
            if (side == 1 || side == 3)
            {
                float y = side == 1 ? RoomWallTop + border : RoomWallBottom - border;
                for (float x = RoomWallLeft + border; x <= RoomWallRight - border; x += scale)
                    points.Add(new Vector2(x, y));
            }
            else
            {
                float x = side == 4 ? RoomWallLeft + border : RoomWallRight - border;
                for (float y = RoomWallTop + border; y <= RoomWallBottom - border; y += scale)
                    points.Add(new Vector2(x, y));
            }
            return points;
        }

        /// <summary>
        /// The room's centre when nothing stands within radius of it, otherwise a free random
        /// point.
        /// </summary>
        public Vector2 GetCenterOrRandomSpot(float radius = 1f)
        {
            List<Updatable> blockers = GetAllObjects(UpdatableType.Enemy, UpdatableType.Destructible, UpdatableType.Pickup, UpdatableType.Buffplacer)
                .FindAll(u => u.body != null);
            Func<Vector2, bool> free = p => !blockers.Exists(u => Vector2.Distance(u.body.Position, p) < radius + 1f);
            if (free(RoomCenter))
                return RoomCenter;
            for (int i = 0; i < 50; i++)
            {
                Vector2 p = RandomPointInRoom(radius + 1f);
                if (free(p))
                    return p;
            }
            return RoomCenter;
        }

        public Updatable FindNearestUpdatable(Vector2 from, float max_distance, params UpdatableType[] types)
        {
            return FindNearestUpdatable(from, max_distance, null, false, null, types);
        }

        /// <summary>
        /// The nearest object of the types within max_distance that has a body and passes valid;
        /// with skip_ignored, ignore itself is never chosen.
        /// </summary>
        public Updatable FindNearestUpdatable(Vector2 from, float max_distance, Updatable ignore, bool skip_ignored, Predicate<Updatable> valid, params UpdatableType[] types)
        {
            Updatable nearest = null;
            float best = max_distance;
            foreach (Updatable u in GetAllObjects(types))
            {
                if (u.body == null || u.remove_me || (skip_ignored && u == ignore) || (valid != null && !valid(u)))
                    continue;
                float d = Vector2.Distance(from, u.body.Position);
                if (d <= best)
                {
                    best = d;
                    nearest = u;
                }
            }
            return nearest;
        }

        /// <summary>
        /// The active, targetable object of the types nearest to a point (such as the cursor)
        /// within range.
        /// </summary>
        public Updatable TargetUpdatable(Vector2 point, float range, Updatable ignore, bool skip_ignored, params UpdatableType[] types)
        {
            return FindNearestUpdatable(point, range, ignore, skip_ignored,
                u => u.active == Enums.ActiveState.Active && !(u is Hittable && !(u as Hittable).targetable), types);
        }

        public void FindRandomPlace(Updatable obj, List<Updatable> others, params UpdatableType[] types)
        {
            FindRandomPlace(obj, others, 1f, types);
        }

        /// <summary>
        /// Moves an object to a random point of the room where it touches none of the other
        /// objects of the types and stays spacing away from them.
        /// </summary>
        public void FindRandomPlace(Updatable obj, List<Updatable> others, float spacing, params UpdatableType[] types)
        {
            if (obj.body == null)
                return;
            List<Updatable> blockers = others.FindAll(u => u != obj && u.body != null && !u.remove_me && types.Contains(u.updatable_type));
            for (int i = 0; i < 100; i++)
            {
                Vector2 p = RandomPointInRoom(1f + spacing / 2);
                obj.body.Position = p;
                if (!blockers.Exists(u => Vector2.Distance(u.body.Position, p) < spacing || uber_Misc.BodiesCollide(obj.body, u.body)))
                    return;
            }
        }

        #endregion
    }
}
