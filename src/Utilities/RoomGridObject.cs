/*
 * One tile or doodad on a room grid measured in 16-pixel cells. Placement follows a fixed order:
 * SetPosition clears the checked flag, Overlaps (directly or through FindRandomPlace) sets it, and
 * only then will a Register method load the tileset texture; registering before that logs an error
 * and returns false. Draw places the sprite from the room's camera boundary plus grid coordinates,
 * in either the normal or the post pass. Doors swap source rectangles by side, and cave-torch
 * doodads own a Krypton light whose range flickers on each draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using Krypton.Lights;
using Krypton;

namespace Runers.Utilities
{
    public class RoomGridObject
    {
        public enum TileType
        {
            None,
            Floor,
            Wall,
            Door,
            FloorDoodad,
            WallDoodad,
            AlternateFloor
        }

        public enum DoodadsEnum
        {
            None,
            CaveWallTorch
        }

        private Room room_source;
        public Rectangle source_rectangle = Rectangle.Empty;
        public bool overlappable;
        public bool is_clean = true;
        public uber_TextureManager utm;
        public Texture2D override_texture;
        public bool post_draw;
        /// <summary>
        /// Pixel offset added to the drawing origin; RegisterAnimation stores its extra_offset
        /// here.
        /// </summary>
        public Vector2 extra_pixel_offset = Vector2.Zero;
        /// <summary>
        /// X, Y, Width and Height are in grid cells; drawing converts them to pixels at 16 per
        /// cell.
        /// </summary>
        public int X, Y, Width, Height, depth;
        private Vector2 _center = Vector2.Zero;
        public TileType type;
        public DoodadsEnum lighting_enum;
        public Light2D light;
        /// <summary>
        /// Direction of the torch light's range oscillation in DrawLighting: true means growing.
        /// </summary>
        private bool flickerUp = true;

        public Point Coords
        {
            get { return new Point(X, Y); }
            set { X = value.X; Y = value.Y; }
        }

        public void DeactivateLight()
        {
            if (light != null)
                light.Deactivate();
        }

        public void ActivateLight()
        {
            if (light != null)
                light.Activate();
        }

        public Vector2 Center
        {
            get { return _center; }
            private set { _center = value; }
        }

        /// <summary>
        /// -1 marks a non-door; 1 to 4 pick the rectangles used by DoorOpen and DoorClose.
        /// </summary>
        private int _door_side = -1;

        /// <summary>
        /// Set only by Overlaps and cleared by SetPosition; every Register method refuses to run
        /// while it is false.
        /// </summary>
        bool _position_checked = false;

        public RoomGridObject(Room source)
        {
            utm = new uber_TextureManager();
            room_source = source;
        }

        /// <summary>
        /// Turns tileset cell units into pixels, e.g. X=2, Y=1, Width=1, Height=3 gives the
        /// rectangle (32, 16, 16, 48).
        /// </summary>
        public static Rectangle SourceRectFromGridCoords(Tileset.Tileset_Definition def)
        {
            return new Rectangle(def.X * 16, def.Y * 16, def.Width * 16, def.Height * 16);
        }

        public bool RegisterSingle(Tileset.Tileset_Definition def)
        {
            return RegisterSingle(def.depth, SourceRectFromGridCoords(def), def.clean, def.lighting_enum);
        }

        public bool RegisterSingle(int depth, Rectangle source_rect, bool clean, DoodadsEnum lighting_enum)
        {
            if (!_position_checked)
            {
                Globals.ERROR("Position not checked before registering");
                return false;
            }

            // The whole tileset texture becomes animation 0; source_rectangle then picks which
            // tile of it Draw shows.
            utm.RegisterAnimation(room_source.screen_source.ScreenManager, room_source.screen_source.tileset.texture_path); 
            utm.SetStandardAnimation(0);
            source_rectangle = source_rect;
            this.depth = depth;
            is_clean = clean;
            this.lighting_enum = lighting_enum;
            return true;
        }

        public bool RegisterAnimation(Tileset.Definition_Animation anim, Vector2 extra_offset)
        {
            if (!_position_checked)
            {
                Globals.ERROR("Position not checked before registering");
                return false;
            }

            // One frame rectangle per animation point.
            Rectangle[] raw_rect = new Rectangle[anim.points.Count];
            for (int i = 0; i < raw_rect.Length; i++)
            {
                // A positive offset shifts the frame by twice its value, and any non-zero offset
                // trims 8 pixels. E.g. point (3,2), size 1x1, offset (4,0) gives (56, 32, 8, 16).
                // A negative offset trims without shifting.
                Rectangle rect = new Rectangle(anim.points[i].X * 16 + (extra_offset.X > 0 ? (int)extra_offset.X * 2 : 0),
                    anim.points[i].Y * 16 + (extra_offset.Y > 0 ? (int)extra_offset.Y * 2 : 0),
                    (anim.Width * 16) - (extra_offset.X != 0 ? 8 : 0),
                    (anim.Height * 16) - (extra_offset.Y != 0 ? 8 : 0)
                    );
                raw_rect[i] = rect;
            }
            utm.RegisterAnimation(room_source.screen_source.ScreenManager, room_source.screen_source.tileset.texture_path, new Vector2(-1, -1), raw_rect);
            utm.SetStandardAnimation(0);
            depth = anim.depth;
            is_clean = anim.clean;
            lighting_enum = anim.lighting_enum;
            extra_pixel_offset = extra_offset;

            return true;
        }

        public bool RegisterAnimation(int depth, bool clean, DoodadsEnum lighting_enum, params Point[] points)
        {
            if (!_position_checked)
            {
                Globals.ERROR("Position not checked before registering");
                return false;
            }

            utm.RegisterAnimation(room_source.screen_source.ScreenManager, room_source.screen_source.tileset.texture_path,
                16, 16, 19, 17, points);
            utm.SetStandardAnimation(0);
            this.depth = depth;
            is_clean = clean;
            this.lighting_enum = lighting_enum;
            return true;
        }

        public void SetAnimationSpecs(Tileset.Definition_Animation anim)
        {
            SetAnimationSpecs(anim.speed, anim.pause, anim.loop_behavior, anim.inital_frame, anim.random_pause_variation);
        }

        public void SetAnimationSpecs(float speed, int pause, uber_Texture.LoopBahvior loop_behavior, int inital_frame, Point random_pause_variation)
        {
            utm.animations[0].animation_speed = speed;
            utm.animations[0].animation_pause = pause;
            utm.animations[0].animation_loop_behavior = loop_behavior;
            // Animation length in seconds at 60 ticks each: frames/(60*speed) plus pause/60. E.g.
            // 8 frames, speed 0.5 and pause 30 give 8/30 + 0.5 ≈ 0.77.
            float total_time_for_animation = (utm.animations[0].CountFrames() / (60f * speed)) + (float)pause / 60f;
            // A random value based on that length is turned back into ticks (×60, rounded) as the
            // starting pause, so identical tiles fall out of step.
            utm.animations[0].SetInitialPause(uber_Misc.Round(Globals.RandomFloat(total_time_for_animation) * 60f), inital_frame, random_pause_variation);
        }

        /// <summary>
        /// Always returns false. Resetting _position_checked forces a fresh Overlaps call before
        /// the new spot can be registered.
        /// </summary>
        public bool SetPosition(int x, int y, int w, int h, TileType tile_type)
        {
            _position_checked = false;
            Height = h;
            Width = w;
            X = x;
            Y = y;
            type = tile_type;
            return false;
        }

        /// <summary>
        /// Marks the position as checked even when no types are given, which counts as no overlap.
        /// Otherwise it asks the room about every cell of the footprint and stops at the first
        /// match.
        /// </summary>
        public bool Overlaps(params TileType[] types_that_cause_problems)
        {
            _position_checked = true;
            if (types_that_cause_problems.Length == 0)
                return false;

            for (int i = 0; i < Width; i++)
            {
                for (int j = 0; j < Height; j++)
                {
                    if (room_source.FindRoomGridObjects(X + i, Y + j, types_that_cause_problems).Count > 0)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tries at most 50 random spots. If all fail, it returns false and the object stays at the
        /// last spot tried, still marked as checked.
        /// </summary>
        public bool FindRandomPlace(int w, int h, TileType tile_type, bool requires_clean, params TileType[] types_that_cause_problems)
        {
             bool works = false;

             for (int i = 0; i < 50; i++)
             {
                 // Taking w and h off the bounds keeps the footprint from starting past the 80 by
                 // 40 area these calls imply.
                 Point p = new Point(Globals.RandomInt(80 - w), Globals.RandomInt(40 - h));
                 SetPosition(p.X, p.Y, w, h, tile_type);

                 if (!Overlaps(types_that_cause_problems))
                 {
                     works = true;
                     break;
                 }
             }
             return works;
        }

        public Vector2 GetOriginForDrawing()
        {
            // The camera boundary is in physics units, so it is converted to display units before
            // the grid offset is added.
            Vector2 cam_offset = ConvertUnits.ToDisplayUnits(new Vector2(room_source.camera_boundary_left, room_source.camera_boundary_top));
            // Gives the footprint's pixel centre, 80 pixels lower. E.g. X=2, Y=1, W=1, H=3 with
            // the camera at zero gives (40, 120).
            return uber_Misc.Round(cam_offset + new Vector2(X * 16 + Width * 8, Y * 16 + Height * 8 + 80) + extra_pixel_offset);
        }

        public void Update()
        {
        }

        public void Draw(bool post)
        {
            // Each object draws in exactly one pass, the post pass when post_draw is set and the
            // normal pass otherwise.
            if ((post && post_draw) || (!post && !post_draw))
            {
                // Lighting is refreshed on every drawn frame, even when an override texture is
                // used.
                DrawLighting();

                if (override_texture != null)
                {
                    // The override texture is drawn whole at the room's top-left corner, 80 pixels
                    // down, so X, Y and source_rectangle are not used.
                    room_source.screen_source.ScreenManager.SpriteBatch.Draw(override_texture, ConvertUnits.ToDisplayUnits(new Vector2(room_source.camera_boundary_left, room_source.camera_boundary_top))
                    + new Vector2(0, 80), Color.White);
                }
                else
                    this.utm.Draw(room_source.screen_source.ScreenManager.SpriteBatch, GetOriginForDrawing(), source_rectangle, Color.White, 0f, SpriteEffects.None, 0f, 1f);

            }
        }

        public void DoorInit(int side)
        {
            _door_side = side;
        }

        public bool IsDoor()
        {
            // Any positive side counts as a door, including sides above 4 that DoorOpen and
            // DoorClose ignore.
            if (_door_side > 0)
                return true;
            return false;
        }

        public void DoorOpen()
        {
            // Each side maps to a fixed tileset rectangle; any other side leaves source_rectangle
            // unchanged.
            if (_door_side == 1)
                source_rectangle = new Rectangle(96, 0, 32, 48);
            if (_door_side == 2)
                source_rectangle = new Rectangle(256, 80, 48, 48);
            if (_door_side == 3)
                source_rectangle = new Rectangle(96, 176, 32, 48);
            if (_door_side == 4)
                source_rectangle = new Rectangle(0, 80, 48, 48);
        }

        public void DoorClose()
        {
            if (_door_side == 1)
                source_rectangle = new Rectangle(112, 48, 32, 48);
            if (_door_side == 2)
                source_rectangle = new Rectangle(208, 96, 48, 48);
            if (_door_side == 3)
                source_rectangle = new Rectangle(32, 224, 32, 48);
            if (_door_side == 4)
                source_rectangle = new Rectangle(304, 96, 48, 48);
        }

        public void InitLighting()
        {
            // Only CaveWallTorch creates a light; other values leave light null, so the activate,
            // deactivate and draw calls do nothing.
            if (lighting_enum == DoodadsEnum.None)
                return;

            if (lighting_enum == DoodadsEnum.CaveWallTorch)
            {
                // The range starts at a random value between 125 and 150, and the light is placed
                // at the tile's drawing origin.
                light = new Light2D()
                {
                    Texture = room_source.screen_source.mLightTexture,
                    Range = Globals.RandomFloatBetween(125, 150),
                    Color = Color.Multiply(Color.DarkSlateGray, 1f),
                    Intensity = 1f,
                    ShadowType = ShadowType.Illuminated,
                    X = GetOriginForDrawing().X,
                    Y = GetOriginForDrawing().Y,
                };
                // The light starts switched off and is added to the game's Krypton light list, so
                // ActivateLight must be called before it shines.
                light.Deactivate();
                ((FarseerPhysicsGame)room_source.screen_source.ScreenManager.Game).krypton.Lights.Add(light); 
 
            }
        }

        void DrawLighting()
        {
            if (light == null)
                return;

            if (lighting_enum == DoodadsEnum.CaveWallTorch)
            {
                // The position is reset on each draw so the light follows the tile as the camera
                // boundary changes.
                light.X = GetOriginForDrawing().X;
                light.Y = GetOriginForDrawing().Y;
                // The range moves 0.25 per draw, and the bound is checked before the step, so it
                // overshoots a little. Rising past 150 flips at about 150.25 and peaks near 150.5;
                // falling flips below 125 and bottoms near 124.5.
                if (flickerUp)
                {
                    if (light.Range > 150)
                        flickerUp = false;
                    light.Range += 0.25f;
                }
                else
                {
                    if (light.Range < 125)
                        flickerUp = true;
                    light.Range -= 0.25f;
                }
            }

        }
    }
}
