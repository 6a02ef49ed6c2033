using Runers.ScreenSystem;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace Runers.Objects
{
    //SpellCastData is meant to make calculating the final stats of the spell once even if its used many times (such as by a channeled spell).
    //It is stored in Bullets and is inherited by children bullets, so if a bullet with cast_data creates another bullet, both bullets
    //will use the same cast_data.
    public class SpellCastData
    {
        /// <summary>
        /// Kinds of change a cast can carry; drop tables pass them as combiner data.
        /// </summary>
        public enum CastModifierType
        {
            None,
            Pierce,
            Range
        }

        /// <summary>
        /// Created in the constructor, so it is never null for a new instance.
        /// </summary>
        public List<BulletState> bullet_states;

        /// <summary>
        /// Ten slots, one per rune.
        /// </summary>
        public int[] rune_levels = new int[10];

        /// <summary>
        /// Each entry is a (min, max) pair of -10 to 10, one for each of the ten rune_levels slots.
        /// </summary>
        public Point[] component_bounds =   {   new Point(-10, 10),
                                                new Point(-10, 10),
                                                new Point(-10, 10),
                                                new Point(-10, 10),
                                                new Point(-10, 10),
                                                new Point(-10, 10),
                                                new Point(-10, 10),
                                                new Point(-10, 10),
                                                new Point(-10, 10),
                                                new Point(-10, 10)};

        /// <summary>
        /// These multipliers default to 1, which leaves a stat unchanged until the cast computes
        /// it.
        /// </summary>
        public float bullet_size = 1, bullet_density = 1, duration = 1, bullet_speed = 1, base_damage_modifier = 1, base_crit_chance_modifier = 1, base_crit_damage_modifier = 1;

        public int preciseMovementsRank;
        public int armorPiercingRank;
        public int exterminatorRank;

        /// <summary>
        /// Child bullets share this same instance, so these flags describe the whole cast, not a
        /// single bullet.
        /// </summary>
        public bool is_crit, hit_something;


        public SpellCastData()
        {
            bullet_states = new List<BulletState>();
        }
    }
}
