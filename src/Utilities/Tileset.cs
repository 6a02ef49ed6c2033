/*
 * Holds one tileset as data: texture path, name and loaded texture, a flag, room sizes and level
 * span, and Tileset_Definition entries for walls, pillars, floors, corners, doors, door lights,
 * wall doodads and destructibles. Each definition holds a rectangle (X, Y, Width, Height) with
 * depth, a clean flag, a weight and a lighting value; subclasses only tag the kind or add
 * animation frames or an edge placement. FloorGenerator assigns a Tileset to the screen, loads its
 * texture from texture_path, names it after name and saves flag for the next floor.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Utilities
{
    public class Tileset
    {
        public string texture_path, name; public Texture2D texture; public Enums.Tilesets flag;

        public Tileset_Definition.BlobRoomType room_blob_type = Tileset_Definition.BlobRoomType.Blob;
        /// <summary>
        /// Each Point pairs two numbers; the fixed room size of 38 by 18 used by BuildFloor equals
        /// their second values.
        /// </summary>
        public Point room_width = new Point(32, 38), room_height = new Point(17, 18);
        public int level_min = 1, level_max = 10;

        public Definition_Wall wall_definition_north, wall_definition_east, wall_definition_south, wall_definition_west;
        public Definition_Wall wall_pillar_definition_north, wall_pillar_definition_east, wall_pillar_definition_south, wall_pillar_definition_west;
        /// <summary>
        /// Pillar spacing defaults to 2 on both axes, and the random pillar offset defaults to 0.
        /// </summary>
        public Point wall_pillar_spacing = new Point(2, 2);
        public int wall_pillar_offset_random = 0;
        public Definition_Wall wall_filler_definition;

        public Definition_Flooring flooring_definition;
        public Point floor_doodad_amount = new Point(10, 20);
        public List<Tileset_Definition> floor_doodad_list;

        /// <summary>
        /// Typed by the empty base class so one list can hold both shapeless and convex alternate
        /// floorings.
        /// </summary>
        public List<Definition_AlternateFlooringType> alternate_floorings;
        
        public Tileset_Definition corner_definition_northeast, corner_definition_northwest, corner_definition_southeast, corner_definition_southwest;
        public Tileset_Definition outside_corner_definition_northeast, outside_corner_definition_northwest, outside_corner_definition_southeast, outside_corner_definition_southwest;
        
        public Tileset_Definition door_definition_north, door_definition_north_overhang, door_definition_north_pillar_left, door_definition_north_pillar_right;
        public Tileset_Definition door_definition_east, door_definition_east_overhang, door_definition_east_pillar_top, door_definition_east_pillar_bottom;
        public Tileset_Definition door_definition_south, door_definition_south_overhang, door_definition_south_pillar_left, door_definition_south_pillar_right;
        public Tileset_Definition door_definition_west, door_definition_west_overhang, door_definition_west_pillar_top, door_definition_west_pillar_bottom;
        
        public Tileset_Definition door_definition_north_light;
        public Tileset_Definition door_definition_east_light;
        public Tileset_Definition door_definition_south_light;
        public Tileset_Definition door_definition_west_light;
        
        public List<Tileset_Definition> north_doodad_list, south_doodad_list, east_doodad_list, west_doodad_list;
        public int minimum_wall_doodad_spacing = 5;
        
        public List<Tileset_Definition> destructible_16_list;

        /// <summary>
        /// Adds no members; it only gives wall definitions their own type for the wall fields
        /// above.
        /// </summary>
        public class Definition_Wall : Tileset_Definition
        {
            public Definition_Wall(int _X, int _Y, int _Width, int _Height, int _depth, bool _clean, RoomGridObject.DoodadsEnum _lighting_enum)
                : base(_X, _Y, _Width, _Height, _depth, _clean, _lighting_enum) { }
        }

        /// <summary>
        /// Adds no members; it only types the flooring field.
        /// </summary>
        public class Definition_Flooring : Tileset_Definition
        {
            public Definition_Flooring(int _X, int _Y, int _Width, int _Height, int _depth, bool _clean, RoomGridObject.DoodadsEnum _lighting_enum)
                : base(_X, _Y, _Width, _Height, _depth, _clean, _lighting_enum) { }
        }

        public class Definition_Alternate_Flooring : Tileset_Definition
        {
            public enum EdgeLocation
            {
                Center,
                NorthwestOutside,
                NorthwestInside,
                North,
                NortheastOutside,
                NortheastInside,
                East,
                SoutheastOutside,
                SoutheastInside,
                South,
                SouthwestOutside,
                SouthwestInside,
                West
            }

            /// <summary>
            /// Private and set only by the constructor, so the edge placement is fixed once the
            /// definition is made.
            /// </summary>
            EdgeLocation location;

            public Definition_Alternate_Flooring(EdgeLocation _location, int _X, int _Y, int _Width, int _Height, int _depth, bool _clean, RoomGridObject.DoodadsEnum _lighting_enum)
                : base(_X, _Y, _Width, _Height, _depth, _clean, _lighting_enum) { location = _location; }
        }

        /// <summary>
        /// Base entry for every piece of the tileset; the two constructors differ only in weight,
        /// which stays 1.0 unless the second one is used, while clean's default of true is always
        /// overwritten.
        /// </summary>
        public class Tileset_Definition
        {
            public enum BlobRoomType
            {
                Rectangle,
                Blob
            }

            public int X, Y, Width, Height, depth;
            public bool clean = true;
            public float weight = 1.0f;
            public RoomGridObject.DoodadsEnum lighting_enum;
            
            public Tileset_Definition(int _X, int _Y, int _Width, int _Height, int _depth, bool _clean, RoomGridObject.DoodadsEnum _lighting_enum)
            {
                X = _X; Y = _Y; Width = _Width; Height = _Height; depth = _depth; clean = _clean; lighting_enum = _lighting_enum;
            }

            public Tileset_Definition(int _X, int _Y, int _Width, int _Height, int _depth, bool _clean, RoomGridObject.DoodadsEnum _lighting_enum, float _weight)
            {
                X = _X; Y = _Y; Width = _Width; Height = _Height; depth = _depth; clean = _clean; weight = _weight; lighting_enum = _lighting_enum;
            }
        }

        public class Definition_Animation : Tileset_Definition
        {
            public float speed;
            public int pause;
            public UberLibrary.uber_Texture.LoopBahvior loop_behavior;
            public int inital_frame;
            public Point random_pause_variation;
            public List<Point> points;

            /// <summary>
            /// The first point supplies the base X and Y, so pnts needs at least one entry or
            /// pnts[0] throws; every point, the first included, is kept in points.
            /// </summary>
            public Definition_Animation(int _Width, int _Height, int _depth, bool _clean, RoomGridObject.DoodadsEnum _lighting_enum, float _weight, float anim_speed, int anim_pause, UberLibrary.uber_Texture.LoopBahvior anim_loop, int _initial_frame, Point pause_var, params Point[] pnts)
                : base(pnts[0].X, pnts[0].Y, _Width, _Height, _depth, _clean, _lighting_enum, _weight) 
            { 
                speed = anim_speed; pause = anim_pause; loop_behavior = anim_loop; inital_frame = _initial_frame;
                random_pause_variation = pause_var; points = new List<Point>(pnts);
            }
        }

        //Alternate Flooring Tilesets
        public class Definition_AlternateFlooringType { }

        public class Definition_AlternateFlooring_Shapeless : Definition_AlternateFlooringType
        {
            /// <summary>
            /// Defaults to the pair 10 and 60.
            /// </summary>
            public Point alternate_flooring_amount = new Point(10, 60);

            public List<Definition_Alternate_Flooring> Alternate_Flooring_Center_List;
            public Definition_Alternate_Flooring Alternate_Flooring_NorthwestOutside, Alternate_Flooring_NorthwestInside, Alternate_Flooring_North;
            public Definition_Alternate_Flooring Alternate_Flooring_NortheastOutside, Alternate_Flooring_NortheastInside, Alternate_Flooring_East;
            public Definition_Alternate_Flooring Alternate_Flooring_SoutheastOutside, Alternate_Flooring_SoutheastInside, Alternate_Flooring_South;
            public Definition_Alternate_Flooring Alternate_Flooring_SouthwestOutside, Alternate_Flooring_SouthwestInside, Alternate_Flooring_West;
        }

        /// <summary>
        /// Unlike the shapeless type it has no Inside corner pieces; its width, height and amount
        /// ranges default to 1 to 8, 1 to 8 and 0 to 5.
        /// </summary>
        public class Definition_AlternateFlooring_Convex : Definition_AlternateFlooringType
        {
            public Point range_width = new Point(1, 8), range_height = new Point(1, 8), alternate_flooring_amount = new Point(0, 5);

            public List<Definition_Alternate_Flooring> Alternate_Flooring_Center_List;
            public Definition_Alternate_Flooring Alternate_Flooring_NorthwestOutside, Alternate_Flooring_North;
            public Definition_Alternate_Flooring Alternate_Flooring_NortheastOutside, Alternate_Flooring_East;
            public Definition_Alternate_Flooring Alternate_Flooring_SoutheastOutside, Alternate_Flooring_South;
            public Definition_Alternate_Flooring Alternate_Flooring_SouthwestOutside, Alternate_Flooring_West;
        }
    }
}
