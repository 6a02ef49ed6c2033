/*
 * Bullet 234 spawns at a given origin with collisions off and becomes a Cat3 collider once 0.06
 * has passed since it was fired.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Hellfire_Enchantment_Bullet : Bullet
    {
        public Spell_Phoenix_Matriarch_Hellfire_Enchantment_Bullet(Spell source, Vector2 origin, int unique_id_override, SpellCastData cast_data)
            : base(234, unique_id_override, source, cast_data)
        {
            // Category.None keeps the bullet from colliding right after it spawns.
            CreateStandardBody(Category.None);

            this.body.Position = origin;
            apply_force_when_finalized = true;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                // Checked on every update; once the time has expired, the category is set to the
                // same Cat3 value each frame.
                if (uber_Misc.has_time_expired(0.06f, fire_time, time))
                    this.body.CollisionCategories = Category.Cat3;
            }
        }
    }
}
