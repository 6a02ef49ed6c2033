/*
 * A homing projectile that steers toward the nearest opposing target. The constructor builds a
 * standard body in Cat3, places and aims it, and leaves the launch force until setup is finalized.
 * After the base update, and while the bullet is not flagged for removal, each update searches
 * within 5 units for a target and pushes the body along the line between them. Damage comes from
 * spell component 0 and homing strength from component 1.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;



namespace Runers.Objects.Spells
{
    class Spell_CowardsCast_Bullet : Bullet
    {
        /// <summary>
        /// The constructor replaces this with spell component 1, so the initializer of 1 is only a
        /// placeholder until construction finishes.
        /// </summary>
        private float homing_force = 1;
        #region basics
        public Spell_CowardsCast_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(218, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
            homing_force = GetComponent(spell_source, 1);
        }
        #endregion

        #region overrides

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me)
            {
                // A shooter in Cat2 looks for enemies and any other shooter looks for players;
                // destructibles are searched in both cases.
                Updatable target = screen_source.current_room.FindNearestUpdatable(body.Position, 5f, (shooter_category == Category.Cat2 ? UpdatableType.Enemy : UpdatableType.Player), UpdatableType.Destructible);
                if (target != null && target.body != null)
                {
                    // The push is base_bullet_speed / 40 times homing_force: a base speed of 20
                    // with homing_force 1 gives 0.5 on each update. The sign convention of
                    // GetVectorToVector decides which way the negated vector points.
                    ApplyForce(-uber_Misc.GetVectorToVector(body.Position, target.body.Position), (base_bullet_speed/40.0f) * homing_force);
                }
            }
        }
        #endregion
    }
}
