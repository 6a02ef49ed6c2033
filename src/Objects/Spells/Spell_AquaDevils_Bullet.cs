using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Bullet class for Aqua Devils. Surrounds the caster and damages around.
    /// </summary>
    class Spell_AquaDevils_Bullet : Bullet
    {
        #region Fields        
        /// <summary>
        /// Orbit state around the caster: the angle is advanced by HandleDevilPosition, and the
        /// radius grows until it reaches its cap.
        /// </summary>
        float current_angle;
        float current_radius;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructs a new Aqua Devil bullet.
        /// </summary>
        /// <param name="source">The spell which fired the Bullet.</param>
        /// <param name="direction_radians">The direction towards which the bullet will fire.</param>
        /// <param name="unique_id_override">Tool used to override the unique id that a normal instance would be assigned.</param>
        public Spell_AquaDevils_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(111, unique_id_override, source, cast_data)
        {
            // Created on collision category 3.
            CreateStandardBody(Category.Cat3);
            // Spawns at the caster's centre and spirals outward from there.
            body.Position = source.owner.body.Position;
            current_angle = direction_radians;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Computes the damage of the current bullet.
        /// </summary>
        /// <returns>The current damage level.</returns>
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        /// <summary>
        /// Computes the duration of the current bullet.
        /// </summary>
        /// <returns>The current duration level.</returns>
        public override float GetCurrentBulletDuration()
        {
            // Component 2 multiplied by the spell's own bullet duration.
            return GetComponent(spell_source, 2) * spell_source.GetCurrentBulletDuration();
        }

        /// <summary>
        /// Updates the particle emitter manager, clock, movement, etc.
        /// </summary>
        /// <param name="time">Time in which to update.</param>
        public override void Update(Runers.Utilities.RunersTime time)
        {
            base.Update(time);
            // The radius grows by 0.07 each update until it passes 4; because it starts at 0, it
            // stops after 58 steps at about 4.06.
            if (current_radius < 4f)
            { current_radius += 0.07f; }
            HandleDevilPosition(ref current_angle, current_radius);
        }
        #endregion
    }
}
