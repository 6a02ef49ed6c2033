/*
 * Defines a bullet that starts at its caster's body position with a hot pink light and moves
 * outward. Each update the radius grows by 0.07 until it reaches a random cap between 2 and 16,
 * and HandleDevilPosition places the bullet from the tracked angle and that radius. It ignores
 * room bounds, and on touching an active victim that passes the standard check it calls the
 * victim's OnHit and dies.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;

using Runers.Utilities;
using UberLibrary;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_SlowDevils_Bullet : Bullet
    {
        // Working vars
        private float current_angle;
        private float current_radius;
        private float max_radius;



        public Spell_SlowDevils_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(408, unique_id_override, source, cast_data)
        {

            CreateStandardBody(Category.Cat3);
            body.Position = source.owner.body.Position;
            LoadLight(screen_source, screen_source.mLightTexture, 20, Color.HotPink, 1, 1, ShadowType.Illuminated, true, true);

            current_angle = direction_radians;



            handles_room_bounds = false;
            // A cap of 16 takes about 229 updates to reach, since 16 / 0.07 ≈ 228.6, while a cap
            // of 2 takes 29.
            max_radius = Globals.RandomFloatBetween(2, 16);


            handles_room_bounds = false;

        }// end of constructor override

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Returning false tells Farseer to ignore the contact, so the bullet never pushes or
            // is pushed by what it touches; victims that fail the check or are not active are
            // simply passed through.
            if (StandardBulletCollisionVictimCheck(b) && ((Updatable)b.Body.UserData).active == Enums.ActiveState.Active)
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                Die();
            }

            return false;

        }// end of collision event method

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Growth stops once the radius reaches max_radius, so the last step can overshoot it
            // by less than 0.07.
            if (current_radius < max_radius)
            {
                current_radius += 0.07f;
            }

            HandleDevilPosition(ref current_angle, current_radius);
        }// end of update method


    }// end of class
}
