/*
 * Fills the shared tileset list with nine floor themes. All nine use the same sprite positions,
 * because each sheet follows one layout. They differ only in display name, texture path, theme
 * flag, level range and whether the north-wall doodad is a torch. InitTilesetLibrary calls
 * CreateTileset once per theme, and CreateTileset writes the wall, corner, door, flooring, doodad
 * and destructible definitions into a fresh Tileset. GetRandomDestructible32 builds on the
 * 16-pixel destructible pick to return a 32-pixel square.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Runers.Utilities
{
    /// <summary>
    /// The tileset definitions. Every floor theme uses its own sheet, laid out the same way in
    /// cells of 16 pixels: wall pieces along the top rows, corners beside them, the floor below,
    /// then doodads and breakable rocks.
    /// </summary>
    public partial class TilesetLibrary
    {
        /// <summary>
        /// Builds one tileset per Enums.Tilesets theme, in the order of the enum, so that
        /// GetSpecificTileset finds theme i at index i - 1.
        /// </summary>
        static public void InitTilesetLibrary()
        {
            // A new list is made on each call, so running this twice replaces the earlier tilesets
            // instead of adding a second copy of each theme.
            tilesets = new List<Tileset>();
            // Level ranges come in bands of three themes: 1 to 3 for these three caves, 4 to 6 for
            // ice, fire and the first ruin, and 7 to 11 for the last three.
            tilesets.Add(CreateTileset(GameText.TilesetCaveName, "tilesets/cave", Enums.Tilesets.Cave, 1, 3, true));
            tilesets.Add(CreateTileset(GameText.TilesetMineName, "tilesets/mine", Enums.Tilesets.Mine, 1, 3, true));
            tilesets.Add(CreateTileset(GameText.TilesetRootName, "tilesets/rootcave", Enums.Tilesets.RootCave, 1, 3, false));
            // These two names are literal strings, while the other seven come from GameText.
            tilesets.Add(CreateTileset("Frozen Cavern", "tilesets/ice", Enums.Tilesets.Ice, 4, 6, false));
            tilesets.Add(CreateTileset("Burning Cavern", "tilesets/fire", Enums.Tilesets.Fire, 4, 6, true));
            tilesets.Add(CreateTileset(GameText.TilesetRuin1Name, "tilesets/ruin1", Enums.Tilesets.Ruin1, 4, 6, true));
            tilesets.Add(CreateTileset(GameText.TilesetInfernalName, "tilesets/infernal", Enums.Tilesets.Infernal, 7, 11, true));
            tilesets.Add(CreateTileset(GameText.TilesetAltarName, "tilesets/evilaltar", Enums.Tilesets.EvilAltar, 7, 11, true));
            tilesets.Add(CreateTileset(GameText.TilesetNetherName, "tilesets/netherrealm", Enums.Tilesets.NetherRealm, 7, 11, false));
        }

        static Tileset CreateTileset(string name, string texture_path, Enums.Tilesets flag, int level_min, int level_max, bool torches)
        {
            // Every definition below takes this doodad kind except the north-wall one, which may
            // take the torch kind instead.
            RoomGridObject.DoodadsEnum none = RoomGridObject.DoodadsEnum.None;
            Tileset t = new Tileset();
            t.name = name;
            t.texture_path = texture_path;
            t.flag = flag;
            t.level_min = level_min;
            t.level_max = level_max;

            t.wall_definition_north = new Tileset.Definition_Wall(0, 0, 4, 2, 2, false, none);
            t.wall_definition_south = new Tileset.Definition_Wall(4, 0, 4, 2, 2, false, none);
            t.wall_definition_west = new Tileset.Definition_Wall(8, 0, 2, 4, 2, false, none);
            t.wall_definition_east = new Tileset.Definition_Wall(10, 0, 2, 4, 2, false, none);

            t.corner_definition_northwest = new Tileset.Tileset_Definition(12, 0, 2, 2, 2, false, none);
            t.corner_definition_northeast = new Tileset.Tileset_Definition(14, 0, 2, 2, 2, false, none);
            t.corner_definition_southwest = new Tileset.Tileset_Definition(12, 2, 2, 2, 2, false, none);
            t.corner_definition_southeast = new Tileset.Tileset_Definition(14, 2, 2, 2, 2, false, none);

            // Door art sits where RoomGridObject.DoorOpen and DoorClose look for it.
            t.door_definition_north = new Tileset.Tileset_Definition(6, 0, 2, 3, 3, false, none);
            t.door_definition_east = new Tileset.Tileset_Definition(16, 5, 3, 3, 3, false, none);
            t.door_definition_south = new Tileset.Tileset_Definition(6, 11, 2, 3, 3, false, none);
            t.door_definition_west = new Tileset.Tileset_Definition(0, 5, 3, 3, 3, false, none);

            t.flooring_definition = new Tileset.Definition_Flooring(0, 16, 4, 4, 0, true, none);

            t.floor_doodad_amount = new Point(6, 14);
            t.floor_doodad_list = new List<Tileset.Tileset_Definition>
            {
                new Tileset.Tileset_Definition(4, 16, 1, 1, 1, true, none),
                new Tileset.Tileset_Definition(5, 16, 1, 1, 1, true, none),
                new Tileset.Tileset_Definition(6, 16, 2, 2, 1, true, none),
            };
            // The torches flag changes only this doodad's kind, not its art. The root cave, ice
            // and nether realm are passed false, so they use the same sprite with kind None.
            t.north_doodad_list = new List<Tileset.Tileset_Definition>
            {
                new Tileset.Tileset_Definition(8, 16, 1, 2, 2, false, torches ? RoomGridObject.DoodadsEnum.CaveWallTorch : none),
            };
            t.minimum_wall_doodad_spacing = 8;

            t.destructible_16_list = new List<Tileset.Tileset_Definition>
            {
                new Tileset.Tileset_Definition(0, 20, 1, 1, 1, false, none),
                new Tileset.Tileset_Definition(1, 20, 1, 1, 1, false, none),
                new Tileset.Tileset_Definition(2, 20, 1, 1, 1, false, none),
                new Tileset.Tileset_Definition(3, 20, 1, 1, 1, false, none),
            };
            return t;
        }

        /// <summary>
        /// A random 32x32 destructible: the block of four cells starting at one of the tileset's
        /// destructibles.
        /// </summary>
        static public Rectangle GetRandomDestructible32(Tileset t)
        {
            // The 32x32 square keeps the 16-pixel pick's top-left corner, so a pick of (48, 320,
            // 16, 16) becomes (48, 320, 32, 32).
            Rectangle r = GetRandomDestructible16(t);
            // An empty pick is returned unchanged rather than widened, so callers can still
            // compare the result with Rectangle.Empty.
            if (r == Rectangle.Empty)
                return r;
            return new Rectangle(r.X, r.Y, 32, 32);
        }
    }
}
