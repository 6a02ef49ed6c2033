/*
 * Holds one bestiary record's data and has no behavior. It stores an unlock status, a texture with
 * a frame rectangle and scale, three text fields that default to empty, and the creature's health,
 * experience, type and boss flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;

namespace Runers.Utilities
{
    class BeastiaryEntry
    {
        public Enums.BeastiaryStatus status;

        public Microsoft.Xna.Framework.Graphics.Texture2D texture;
        public Rectangle frame_rectangle;

        public string name = "";
        public string subname = "";
        public string description = "";

        public float hp;
        public float xp;
        public Enums.EntityType type;
        public bool is_boss;

        public float texture_scale = 1.0f;
    }
}
