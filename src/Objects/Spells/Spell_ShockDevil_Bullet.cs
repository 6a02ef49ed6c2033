/*
 * A Shock Devil bullet that moves around its owner by way of HandleDevilPosition and never reacts
 * to physical contact. Every 0.15 s it casts a ray from the point of its last missed check to its
 * current position and draws three lightning beams along that segment. If the ray hits, it applies
 * its ray collision effect there, dies and leaves a burst of lightning. If the ray misses, the
 * next segment starts from where it is now, so the checked segments chain together. Damage and
 * density come from spell components 0 and 1, scaled by the cast's damage modifier and bullet
 * density.
 */
using System;
using Microsoft.Xna.Framework;
using UberLibrary;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;

using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ShockDevil_Bullet : Bullet
    {
        /// <summary>
        /// Passed by ref to HandleDevilPosition on each update. It starts at a random angle up to
        /// 2π.
        /// </summary>
        float current_angle;
        float current_radius = 3;
        /// <summary>
        /// Game time of the last ray check. Update compares against it to keep checks 0.15 s apart.
        /// </summary>
        TimeSpan last_trigger_time = TimeSpan.Zero;
        Fixture target_fixture;
        Vector2 target_point;
        /// <summary>
        /// Start of the next ray segment. It begins at the spawn position and is then moved to the
        /// position of each check that hits nothing.
        /// </summary>
        Vector2 last_trigger_position = Vector2.Zero;

        public Spell_ShockDevil_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(149, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            body.Position = source.owner.body.Position;
            last_trigger_position = body.Position;

            current_angle = Globals.RandomFloat(MathHelper.TwoPi);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // The base bullet logic is told not to handle room bounds for this bullet.
            handles_room_bounds = false;
        }
        public override float GetCurrentBulletDamage()
        {
            // Example: a component 0 of 10 with a damage modifier of 1.5 gives 15 damage.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        public override float GetCurrentBulletDensity()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_density;
        }
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Contacts are ignored. Hits come only from the ray checks in Update.
            return false;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The remove_me guard stops any further rays and lightning once Die has been called at
            // an earlier check.
            if (body != null && !remove_me)
            {
                HandleDevilPosition(ref current_angle, current_radius);

                // Each check covers the whole path travelled since the last miss, so the ground
                // between checks is still tested.
                if (uber_Misc.has_time_expired(.15f, last_trigger_time, time))
                {
                    last_trigger_time = time.gameTime;
                    uber_Misc.RayCast(last_trigger_position, body.Position, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

                    // Three overlaid beams in yellow, lime and antique white are drawn on every
                    // check, whether it hits or misses.
                    LightningDrawer l = new LightningDrawer(screen_source);
                    l.AddBeam(last_trigger_position, target_point, 5, 2, 1, Color.Yellow, 255, 20);
                    l.AddBeam(last_trigger_position, target_point, 5, 2, 1, Color.Lime, 255, 20);
                    l.AddBeam(last_trigger_position, target_point, 5, 2, 1, Color.AntiqueWhite, 255, 10);
                    screen_source.objects.Add(l);

                    if (target_fixture != null)
                    {
                        // The effect is applied at the ray's contact point, not at the bullet's
                        // body.
                        RayCollisionEvent(target_fixture, target_point);
                        Die();
                        MakeDeathLightning(target_point);
                    }
                    else
                    {
                        // Moving the segment start only on a miss keeps consecutive segments
                        // joined end to end.
                        last_trigger_position = body.Position;
                    }
                }
            }
        }
        /// <summary>
        /// Six beams in alternating colours radiate from origin to random points on a circle of
        /// radius 0.6 around it.
        /// </summary>
        private void MakeDeathLightning(Vector2 origin)
        {
            LightningDrawer l = new LightningDrawer(screen_source, true, true);
            l.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, .6f), 5f, 5f, 1, Color.Yellow, 255, 20);
            l.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, .6f), 5f, 5f, 1, Color.Lime, 255, 20);
            l.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, .6f), 5f, 5f, 1, Color.AntiqueWhite, 255, 20);
            l.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, .6f), 5f, 5f, 1, Color.Yellow, 255, 20);
            l.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, .6f), 5f, 5f, 1, Color.AntiqueWhite, 255, 20);
            l.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, .6f), 5f, 5f, 1, Color.Lime, 255, 20);
            screen_source.objects.Add(l);
        }
    }
}
