using Microsoft.Xna.Framework;
namespace Runers.Utilities
{
    public enum UpdatableType
    {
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
        Wall
    }
}
