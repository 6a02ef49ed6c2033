/*
 * Plain data record for one challenge: display text, icon, progress, category, the function that
 * starts it, and the rules for the spell loadout.
 */
using System;
using System.Collections.Generic;
using ProjectMercury;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects.Spells;
using Krypton;

namespace Runers.Utilities
{
    //Much like merit badges, this is a list of things that
    //must be done to get an achievement
    class Challenge
    {
        public string title;
        public string description;
        public Progress progress;
        public Texture2D icon;


        public ChallengeType category;
        public ChallengeLibrary.begin_function begin_function;
        public int challenge_id;
        public bool custom_loadout;
        /// <summary>
        /// Defaults to 1 unless set after construction.
        /// </summary>
        public int num_spells_allowed = 1;
        public float record;
        public List<int> spells_available;

        /// <summary>
        /// Creates spells_available so it is never null on a new instance; all other fields keep
        /// their defaults.
        /// </summary>
        public Challenge()
        {
            spells_available = new List<int>();
        }
    }
}
