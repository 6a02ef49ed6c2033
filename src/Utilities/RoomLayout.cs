/*
 * Defines room layouts as plain data and keeps a static library of them from which callers pick
 * one at random. A RoomLayout holds rectangular spawn regions, two kinds of destructibles
 * (rectangles, and points with a size), one health list shared by both kinds, a level range and a
 * tileset mask. InitRoomLayoutLibrary fills RoomLayoutLibrary.layouts with eight hard-coded
 * layouts. It must run before GetRandomRoomLayout, which filters the layouts by level and tileset
 * and returns one of the matches. Clone gives a copy whose lists can be edited without touching
 * the library entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Runers.Utilities
{
    public partial class TilesetLibrary
    {
        #region [CODE]
        #endregion

        #region [TILESETS]
        #endregion
    }

    /// <summary>
    /// One room's placement data: where things may spawn, which destructibles stand where and with
    /// what health, and the levels and tilesets it may be used with.
    /// </summary>
    public class RoomLayout
    {
        /// <summary>
        /// Areas given as XNA Rectangles (X, Y, Width, Height), so Right is X+Width and Bottom is
        /// Y+Height.
        /// </summary>
        public List<Rectangle> spawn_regions;
        /// <summary>
        /// Positions of destructibles that are not given as rectangles; each one's size sits at the
        /// same index in freeform_sizes.
        /// </summary>
        public List<Point> freeform_destructibles;
        /// <summary>
        /// Parallel to freeform_destructibles: every layout below adds a size right after each
        /// point, so both lists stay the same length.
        /// </summary>
        public List<int> freeform_sizes;
        /// <summary>
        /// Destructibles given as full rectangles, counted separately from the freeform points.
        /// </summary>
        public List<Rectangle> rectangle_destructibles;
        /// <summary>
        /// Health for destructibles of both kinds, in the order they were added. In every layout
        /// below its length equals rectangle_destructibles.Count plus freeform_destructibles.Count,
        /// and all rectangles are added before any point. In the second layout, with 8 rectangles
        /// and 4 points, entries 0 to 7 go with the rectangles and 8 to 11 with the points.
        /// </summary>
        public List<float> destructible_health;

        /// <summary>
        /// Both flags default to true; each layout below also sets them to true explicitly.
        /// </summary>
        public bool allow_random_destructibles = true;
        public bool allow_random_hazards = true;
        /// <summary>
        /// Bit mask checked against the requested tileset in GetRandomRoomLayout; none of the
        /// layouts below assigns it, so each keeps the default All.
        /// </summary>
        public Enums.Tilesets available_tilesets = Enums.Tilesets.All;

        /// <summary>
        /// Inclusive bounds, tested as level &gt;= level_min and level &lt;= level_max; every
        /// layout below uses 1 to 10.
        /// </summary>
        public int level_min = 1;
        public int level_max = 10;

        /// <summary>
        /// Creates every list empty rather than null, so the library can call Add on a fresh layout
        /// straight away.
        /// </summary>
        public RoomLayout()
        {
            spawn_regions = new List<Rectangle>();
            freeform_destructibles = new List<Point>();
            freeform_sizes = new List<int>();
            rectangle_destructibles = new List<Rectangle>();
            destructible_health = new List<float>();
        }

        /// <summary>
        /// Copies each list into a new List, so adding to or removing from the copy's lists leaves
        /// this layout unchanged. The elements are XNA Rectangle and Point structs, ints and
        /// floats, all value types, so the copied entries are independent too. Flags, tileset mask
        /// and level bounds are copied as plain values.
        /// </summary>
        public RoomLayout Clone()
        {
            return new RoomLayout()
            {
                spawn_regions = new List<Rectangle>(spawn_regions),
                freeform_destructibles = new List<Point>(freeform_destructibles),
                freeform_sizes = new List<int>(freeform_sizes),
                rectangle_destructibles = new List<Rectangle>(rectangle_destructibles),
                allow_random_destructibles = this.allow_random_destructibles,
                allow_random_hazards = this.allow_random_hazards,
                available_tilesets = this.available_tilesets,
                destructible_health = new List<float>(destructible_health),
                level_max = level_max,
                level_min = level_min,
            };
        }
    }

    /// <summary>
    /// Static store of every room layout, shared by all callers and filled in one go by
    /// InitRoomLayoutLibrary.
    /// </summary>
    public class RoomLayoutLibrary
    {
        #region [CODE]
        /// <summary>
        /// Null until InitRoomLayoutLibrary runs, so GetRandomRoomLayout fails before that call. A
        /// layout's index is the order in which it is added, and index 0 is the fallback used when
        /// nothing matches.
        /// </summary>
        public static List<RoomLayout> layouts;

        /// <summary>
        /// Builds a new list on every call and replaces the old one, so any list obtained from an
        /// earlier call keeps the old layouts.
        /// </summary>
        public static void InitRoomLayoutLibrary()
        {
            //Begin Region
            layouts = new List<RoomLayout>();
            
            // One variable serves all eight blocks. Each block assigns a new RoomLayout before
            // filling it, because the previous object is already in the list and editing it would
            // change that entry.
            RoomLayout rl;
            rl = new RoomLayout();
            rl.level_min = 1;
            rl.level_max = 10;
            rl.allow_random_destructibles = true;
            rl.allow_random_hazards = true;
            // The first layout has four spawn regions near the corners and no fixed destructibles.
            // Region 0, Rectangle(2, -1, 217, 204), covers x from 2 up to Right 219 and y from -1
            // up to Bottom 203.
            rl.spawn_regions.Add(new Rectangle(2, -1, 217, 204)); //Index: 0
            rl.spawn_regions.Add(new Rectangle(3, 378, 217, 181)); //Index: 1
            rl.spawn_regions.Add(new Rectangle(1001, 387, 195, 173)); //Index: 2
            rl.spawn_regions.Add(new Rectangle(996, 5, 199, 169)); //Index: 3
            // Added first, so this is layouts[0], the fallback returned when no layout matches.
            layouts.Add(rl);
            //**********BEGIN
            //**********ROOM LAYOUT
            rl = new RoomLayout();
            // The second layout reuses the first layout's four spawn regions and adds
            // destructibles around them.
            rl.level_min = 1;
            rl.level_max = 10;
            rl.allow_random_destructibles = true;
            rl.allow_random_hazards = true;
            rl.spawn_regions.Add(new Rectangle(2, -1, 217, 204)); //Index: 0
            rl.spawn_regions.Add(new Rectangle(3, 378, 217, 181)); //Index: 1
            rl.spawn_regions.Add(new Rectangle(1001, 387, 195, 173)); //Index: 2
            rl.spawn_regions.Add(new Rectangle(996, 5, 199, 169)); //Index: 3
            // Eight rectangles, two beside each spawn region: indices 0 and 1 start at y 203,
            // exactly the Bottom of region 0 (-1 + 204).
            rl.rectangle_destructibles.Add(new Rectangle(5, 203, 106, 49)); //Index: 0
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(112, 203, 105, 47)); //Index: 1
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(3, 335, 107, 42)); //Index: 2
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(112, 338, 107, 39)); //Index: 3
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(997, 176, 102, 42)); //Index: 4
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(1099, 179, 98, 38)); //Index: 5
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(1105, 343, 91, 40)); //Index: 6
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(1002, 342, 103, 42)); //Index: 7
            rl.destructible_health.Add(30.0f);
            // Four points of size 50 near the middle; their health entries continue the shared
            // list at indices 8 to 11, after the eight rectangle entries.
            rl.freeform_destructibles.Add(new Point(521, 175)); //Index: 0
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(726, 176)); //Index: 1
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(726, 360)); //Index: 2
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(517, 359)); //Index: 3
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            layouts.Add(rl);
            //**********BEGIN
            //**********ROOM LAYOUT
            rl = new RoomLayout();
            // The third layout has one central spawn region and no rectangles.
            rl.level_min = 1;
            rl.level_max = 10;
            rl.allow_random_destructibles = true;
            rl.allow_random_hazards = true;
            // The region spans x 445 to 758 and y 165 to 370; twelve points of size 50 surround
            // it, four close to its corners and the rest further out.
            rl.spawn_regions.Add(new Rectangle(445, 165, 313, 205)); //Index: 0
            rl.freeform_destructibles.Add(new Point(420, 393)); //Index: 0
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(780, 394)); //Index: 1
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(783, 141)); //Index: 2
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(419, 142)); //Index: 3
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(202, 280)); //Index: 4
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(602, 87)); //Index: 5
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(598, 482)); //Index: 6
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(995, 264)); //Index: 7
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(80, 71)); //Index: 8
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(77, 496)); //Index: 9
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1114, 496)); //Index: 10
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1117, 56)); //Index: 11
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            layouts.Add(rl);
            //**********BEGIN
            //**********ROOM LAYOUT
            rl = new RoomLayout();
            // The fourth layout uses the same central spawn region as the third, this time with
            // rectangles only.
            rl.level_min = 1;
            rl.level_max = 10;
            rl.allow_random_destructibles = true;
            rl.allow_random_hazards = true;
            rl.spawn_regions.Add(new Rectangle(445, 165, 313, 205)); //Index: 0
            // Index 0 ends at Right 445 (391 + 54), the spawn region's left edge. Index 1 starts
            // at 760, just past its Right of 758. The other eight rectangles lie along the top,
            // bottom, left and right edges.
            rl.rectangle_destructibles.Add(new Rectangle(391, 167, 54, 202)); //Index: 0
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(760, 166, 55, 204)); //Index: 1
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(387, 519, 146, 40)); //Index: 2
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(650, 519, 148, 39)); //Index: 3
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(652, 4, 159, 36)); //Index: 4
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(388, 3, 147, 26)); //Index: 5
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(5, 129, 32, 122)); //Index: 6
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(6, 305, 32, 124)); //Index: 7
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(1162, 317, 32, 108)); //Index: 8
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(1167, 131, 29, 106)); //Index: 9
            rl.destructible_health.Add(30.0f);
            layouts.Add(rl);
            //**********BEGIN
            //**********ROOM LAYOUT
            rl = new RoomLayout();
            // The fifth layout, again with the same central spawn region, mixes six rectangles and
            // four points.
            rl.level_min = 1;
            rl.level_max = 10;
            rl.allow_random_destructibles = true;
            rl.allow_random_hazards = true;
            rl.spawn_regions.Add(new Rectangle(445, 165, 313, 205)); //Index: 0
            // The six rectangles come first, so health indices 0 to 5 go with them and 6 to 9 with
            // the four points that follow.
            rl.rectangle_destructibles.Add(new Rectangle(331, 250, 107, 34)); //Index: 0
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(209, 255, 118, 27)); //Index: 1
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(765, 259, 113, 29)); //Index: 2
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(885, 263, 145, 27)); //Index: 3
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(587, 373, 35, 105)); //Index: 4
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(590, 68, 28, 93)); //Index: 5
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(422, 143)); //Index: 0
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(418, 392)); //Index: 1
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(782, 399)); //Index: 2
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(780, 142)); //Index: 3
            rl.freeform_sizes.Add(50);
            rl.destructible_health.Add(30.0f);
            layouts.Add(rl);
            //**********BEGIN
            //**********ROOM LAYOUT
            rl = new RoomLayout();
            // The sixth layout uses one wide spawn region and points only, so each health index
            // equals the point's index.
            rl.level_min = 1;
            rl.level_max = 10;
            rl.allow_random_destructibles = true;
            rl.allow_random_hazards = true;
            // The region spans x 289 to 912. Points 0 to 4 have size 114 and health 30: four near
            // the corners and one in the middle.
            rl.spawn_regions.Add(new Rectangle(289, 178, 623, 181)); //Index: 0
            rl.freeform_destructibles.Add(new Point(58, 58)); //Index: 0
            rl.freeform_sizes.Add(114);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(56, 505)); //Index: 1
            rl.freeform_sizes.Add(114);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1142, 501)); //Index: 2
            rl.freeform_sizes.Add(114);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1142, 57)); //Index: 3
            rl.freeform_sizes.Add(114);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(598, 265)); //Index: 4
            rl.freeform_sizes.Add(114);
            rl.destructible_health.Add(30.0f);
            // Points 5 and 6 have a smaller size, 54, but higher health, 50, and sit just inside
            // the spawn region's left and right edges.
            rl.freeform_destructibles.Add(new Point(315, 281)); //Index: 5
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(50.0f);
            rl.freeform_destructibles.Add(new Point(886, 280)); //Index: 6
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(50.0f);
            layouts.Add(rl);
            //**********BEGIN
            //**********ROOM LAYOUT
            rl = new RoomLayout();
            // The seventh layout has two spawn regions at opposite corners, ringed by 22 points of
            // size 54 with health 30 each.
            rl.level_min = 1;
            rl.level_max = 10;
            rl.allow_random_destructibles = true;
            rl.allow_random_hazards = true;
            // Region 0 covers x 3 to 269 and y 3 to 191, and region 1 covers x 891 to 1197 and y
            // 382 to 559. Points 0 to 9 cluster in the bottom-left corner and 10 to 19 in the
            // top-right. Point 20 at (266, 174) sits by region 0's bottom-right corner, and point
            // 21 at (896, 378) by region 1's top-left.
            rl.spawn_regions.Add(new Rectangle(3, 3, 266, 188)); //Index: 0
            rl.spawn_regions.Add(new Rectangle(891, 382, 306, 177)); //Index: 1
            rl.freeform_destructibles.Add(new Point(61, 532)); //Index: 0
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(33, 462)); //Index: 1
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(97, 472)); //Index: 2
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(141, 531)); //Index: 3
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(210, 529)); //Index: 4
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(276, 523)); //Index: 5
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(236, 462)); //Index: 6
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(176, 445)); //Index: 7
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(118, 405)); //Index: 8
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(56, 377)); //Index: 9
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1162, 33)); //Index: 10
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1100, 39)); //Index: 11
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1167, 97)); //Index: 12
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1105, 121)); //Index: 13
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1154, 191)); //Index: 14
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1096, 216)); //Index: 15
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1044, 155)); //Index: 16
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1037, 88)); //Index: 17
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(1017, 31)); //Index: 18
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(946, 32)); //Index: 19
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(266, 174)); //Index: 20
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            rl.freeform_destructibles.Add(new Point(896, 378)); //Index: 21
            rl.freeform_sizes.Add(54);
            rl.destructible_health.Add(30.0f);
            layouts.Add(rl);
            //**********BEGIN
            //**********ROOM LAYOUT
            rl = new RoomLayout();
            // The eighth layout has four corner spawn regions and rectangles only, so it has 23
            // health entries.
            rl.level_min = 1;
            rl.level_max = 10;
            rl.allow_random_destructibles = true;
            rl.allow_random_hazards = true;
            // The four regions mirror each other roughly across the room; for example, region 1
            // spans x 933 to 1194 and y 373 to 554.
            rl.spawn_regions.Add(new Rectangle(6, 371, 235, 185)); //Index: 0
            rl.spawn_regions.Add(new Rectangle(933, 373, 261, 181)); //Index: 1
            rl.spawn_regions.Add(new Rectangle(929, 5, 268, 159)); //Index: 2
            rl.spawn_regions.Add(new Rectangle(2, 3, 242, 173)); //Index: 3
            // Indices 0 to 14 tile a block from about x 231 to 936 and y 126 to 371, in three rows
            // of five. Indices 15 to 22 line the top, bottom, left and right edges between the
            // spawn corners.
            rl.rectangle_destructibles.Add(new Rectangle(231, 126, 129, 88)); //Index: 0
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(360, 128, 126, 85)); //Index: 1
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(483, 130, 147, 83)); //Index: 2
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(630, 131, 147, 82)); //Index: 3
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(777, 131, 159, 84)); //Index: 4
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(781, 215, 155, 73)); //Index: 5
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(781, 288, 154, 83)); //Index: 6
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(628, 212, 154, 75)); //Index: 7
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(482, 212, 146, 76)); //Index: 8
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(357, 211, 125, 77)); //Index: 9
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(232, 211, 125, 75)); //Index: 10
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(232, 286, 126, 81)); //Index: 11
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(358, 287, 124, 80)); //Index: 12
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(482, 287, 150, 84)); //Index: 13
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(632, 289, 149, 82)); //Index: 14
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(242, 519, 183, 40)); //Index: 15
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(888, 521, 185, 37)); //Index: 16
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(1162, 325, 36, 127)); //Index: 17
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(1162, 93, 32, 128)); //Index: 18
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(929, 3, 152, 34)); //Index: 19
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(243, 5, 207, 37)); //Index: 20
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(2, 131, 40, 95)); //Index: 21
            rl.destructible_health.Add(30.0f);
            rl.rectangle_destructibles.Add(new Rectangle(2, 350, 38, 112)); //Index: 22
            rl.destructible_health.Add(30.0f);
            layouts.Add(rl);

            //End Region
        }

        /// <summary>
        /// Returns a layout whose level range contains level and whose tileset mask contains every
        /// bit of tileset; requesting All skips the mask test. The result is the library's own
        /// instance, so changes to it show up in later picks of that layout. Clone gives a separate
        /// copy.
        /// </summary>
        public static RoomLayout GetRandomRoomLayout(int level, Enums.Tilesets tileset)
        {
            // FindAll builds a new list of matches, so the library list itself is never reordered.
            // With level 5, all eight layouts pass the level test; with level 0 or 11, none do,
            // since every range is 1 to 10.
            List<RoomLayout> possibleLayouts = layouts.FindAll(delegate(RoomLayout rl) { return (level >= rl.level_min && level <= rl.level_max) && ((rl.available_tilesets & tileset) == tileset || tileset == Enums.Tilesets.All); });

            // When nothing matches, an error is reported and the first layout is returned instead
            // of throwing, so a level outside every range still yields a room.
            if (possibleLayouts.Count <= 0)
            {
                Globals.ERROR("No room layouts matching condition.");
                return layouts[0];
            }

            // The index comes from Globals.RandomInt given the number of matches, so each call may
            // return a different layout.
            return possibleLayouts[Globals.RandomInt(possibleLayouts.Count)];
        }

        #endregion
    }
}
