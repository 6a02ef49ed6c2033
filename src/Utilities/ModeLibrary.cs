/*
 * Keeps a static list of game modes: ModeLibraryInit makes ten empty slots, then
 * ModeLibraryDefaults puts the Random Adventure mode, unlocked and with GameText strings, in slot
 * 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;

namespace Runers.Utilities
{
    public class GameMode
    { 
        public bool demo_enabled;
        public string title;
        public string description;
        public Progress status;
        public bool active;
    }
    static class ModeLibrary
    {
        public static List<GameMode> modes;

        public static void ModeLibraryInit()
        {
            modes = new List<GameMode>(100);
            for (int i = 0; i < 10; i++)
            {
                // Capacity alone adds no slots; these nulls let modes[0] be assigned without
                // throwing, and slots 1 to 9 stay null.
                modes.Add(null);
            }
            ModeLibraryDefaults();
        }
        /// <summary>
        /// Needs modes to hold its slots first, so ModeLibraryInit must run before it.
        /// </summary>
        public static void ModeLibraryDefaults()
        {
            //Random Adventure, #1
            GameMode mode = new GameMode();
                mode.demo_enabled = false;
                mode.title = GameText.ModeLibraryRandomAdventureName;
                mode.description = GameText.ModeLibraryRandomAdventureDescription;
                mode.status = Progress.Unlocked;
            modes[0] = mode;

        }
    }
}
