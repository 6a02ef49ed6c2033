using Microsoft.Xna.Framework;
namespace Runers.Utilities
{
    public enum UpdatableType
    {
        /// <summary>
        /// Player is value zero; Blank aliases it, so both compare equal.
        /// </summary>
        Player,
        Spell,
        Enemy,
        Bullet,
        Buffplacer,
        Destructible,
        Script,
        Pickup,
        Room,
        Image,
        Wall,
        /// <summary>
        /// The type of an object that sets none: the default value, which Player shares.
        /// </summary>
        Blank = Player
    }
}
