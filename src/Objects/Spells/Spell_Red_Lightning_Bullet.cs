/*
 * Defines an instant red lightning beam that applies a red lightning buff on hit. FinalizeSetup
 * casts a ray from where the owner stood at construction along the bullet's direction and triggers
 * the collision event on a hit. Draw then spawns one lightning drawer and removes the bullet.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

using Runers.Utilities;


using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Red_Lightning_Bullet : Bullet
    {
        private Fixture target_fixture = null;
        private Vector2 target_point;
        private Vector2 rayOrigin = Vector2.Zero;
        private Vector2 rayDestination = Vector2.Zero;

        public Spell_Red_Lightning_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.RedLightningBullet, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_Red_Lightning_Buff(source));

            SetDirectionRotationStandard(direction_radians);
            rayOrigin = source.owner.body.Position;
        }

        public override void FinalizeSetup()
        {
            // Beam length is component 0 times the direction vector, not the bullet's range.
            rayDestination = rayOrigin + Vector2.Multiply(direction, GetComponent(spell_source, 0));

            uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

            // With no fixture hit, RayCast sets target_point to the ray's end.
            if (target_fixture != null)
                RayCollisionEvent(target_fixture, target_point);

            base.FinalizeSetup();
        }

        /// <summary>
        /// Die and Update are both empty, so the bullet's life ends only through Draw.
        /// </summary>
        public override void Die(bool expired) { }
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }

        public override void Draw(RunersTime time)
        {
            if (remove_me)
                return;

            LightningDrawer drawer = new LightningDrawer(screen_source, true, true);
            drawer.AddBeam(rayOrigin, target_point, 4, 3, 3, Color.MediumVioletRed, 255, 20);
            drawer.AddBeam(rayOrigin, target_point, 4, 3, 3, Color.MediumVioletRed, 255, 20);
            drawer.AddBeam(rayOrigin, target_point, 4, 1, 3, Color.Black, 100, 20);
            screen_source.objects.Add(drawer);
            // After this single draw, the bullet marks itself removed and frees its body, so the
            // beam is drawn only once.
            remove_me = true;
            CleanBody();
        }
        public override void Update(Utilities.RunersTime time) { }
    }
}
