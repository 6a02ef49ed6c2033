using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Framework;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// The screen a run is played on: one floor of rooms in one physics world. It builds the
    /// floor, steps the world, updates and draws the objects and the HUD, moves the player from
    /// room to room and opens the screens a run reaches (inventory, pause, game over). Challenges,
    /// the tutorial and the spell demo derive from it.
    /// </summary>
    public partial class PhysicsGameScreen : GameScreen
    {
        public enum PhysicsScreenType
        {
            Adventure,
            Tutorial,
            Challenge,
            /// <summary>
            /// A floor of the adventure.
            /// </summary>
            Level = Adventure
        }

        public PhysicsScreenType screen_type = PhysicsScreenType.Adventure;

        public World World;
        public Camera2D Camera;
        public bool EnableCameraControl;
        /// <summary>
        /// While true the camera follows the player; handlers clear it to hold the camera where
        /// they put it.
        /// </summary>
        public bool camera_tracking = true;

        /// <summary>
        /// Every object of the floor, in every room; rooms find theirs by position.
        /// </summary>
        public List<Updatable> objects;
        /// <summary>
        /// Objects that draw on the floor, under everything else (DrawGround).
        /// </summary>
        public List<Updatable> ground_draw;
        /// <summary>
        /// Enemies fighting for the player; they follow the player from room to room.
        /// </summary>
        public List<Enemy> player_summons;

        public List<Room> rooms;
        public Room current_room;
        public Tileset tileset;

        public Texture2D mLightTexture;

        public BossHandler boss_handler;
        public Song boss_song;
        public int boss_song_id = -1;

        /// <summary>
        /// Effect and technique for drawing the floor; a handler may swap the technique.
        /// </summary>
        public Effect draw_effect;
        public EffectTechnique current_tech;
        public EffectTechnique shifting_technique;

        public int s_crit = -1;
        public int adjacent_room_boss_particle = -1;
        public int adjacent_room_buff_particle = -1;
        public int adjacent_room_event_particle = -1;
        public int champion_particle = -1;
    }
}
