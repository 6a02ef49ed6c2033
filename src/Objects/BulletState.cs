
namespace Runers.Objects
{
    public class BulletState
    {
        /// <summary>
        /// Stays -1 unless a subclass constructor sets its own id.
        /// </summary>
        public int unique_object_id = -1;

        public BulletState()
        {
        }
    }
}
