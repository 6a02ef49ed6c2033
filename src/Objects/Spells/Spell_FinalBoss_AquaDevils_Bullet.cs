/*
 * Defines a bullet that starts at its caster's body position and moves outward. Each update, after
 * the base update, the radius grows by 0.07 and HandleDevilPosition places the bullet from the
 * tracked angle and radius, updating the angle by reference. Damage scales component 0 by the
 * cast's damage modifier, and duration multiplies component 2 by the spell's own bullet duration.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;

using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_AquaDevils_Bullet : Bullet
    {
        // Working vars
        private float current_angle;
        private float current_radius;


        public Spell_FinalBoss_AquaDevils_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(369, unique_id_override, source, cast_data)
        {

            CreateStandardBody(Category.Cat3);
            body.Position = source.owner.body.Position;

            current_angle = direction_radians;

        }// end of constructor override

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 2) * spell_source.GetCurrentBulletDuration();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Growth here has no cap, so after 100 updates the radius is 7.
            current_radius += 0.07f;

            HandleDevilPosition(ref current_angle, current_radius);
        }// end of update method
    }// end of class
}
