/*
 * Holds a bullet's base stats with their defaults and offers a copy method for handing out
 * separate instances.
 */
namespace Runers.Utilities
{

    public class BulletData
    { // DeepCopyable minimal data structure
        public float base_density = 1f;
        public float base_damage;
        public float base_bullet_speed;
        public float base_bullet_size = 0.3f;
        public float base_crit_chance;
        public float base_crit_damage;
        public float duration = 1f;
        public float range = 100f;
        public float base_knockback = 1f;
        public bool can_hit_multiple_times;
        public bool duration_is_independant;

        private bool is_copy = false;
        public BulletData DeepCopy()
        {
            // A copy returns itself, so only the first copy is cloned. Every field is a value
            // type, so MemberwiseClone copies them all.
            if (is_copy){ return this;}
            BulletData copy = (BulletData)this.MemberwiseClone();
            copy.is_copy = true;
            return copy;
        }
    }
}
