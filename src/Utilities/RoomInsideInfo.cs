/*
 * Holds an inside flag, x/y position bounds, integer coordinates and a wall distance.
 */
namespace Runers.Utilities
{
    public class RoomInsideInfo
    {
        public bool inside;
        public float min_x_pos, max_x_pos;
        public float min_y_pos, max_y_pos;
        public int x, y;
        public int distance_from_wall;
    }
}
