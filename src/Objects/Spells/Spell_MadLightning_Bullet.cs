/*
 * Builds a chain lightning bolt as an instant raycast instead of a physics body. FinalizeSetup
 * casts the ray, draws the beam and handles any hit at once. A hit sets a split flag and stores
 * the victim. Die then keeps the bolt alive, and Update later spawns the child bolts. Children are
 * finalized the same way and carry first_shot = false.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using System;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using System.Windows.Forms;
using Runers;

namespace Runers.Objects.Spells {
    internal class Spell_MadLightning_Bullet : Bullet {
        private Vector2 rayOrigin = Vector2.Zero;
        private Vector2 rayDestination = Vector2.Zero;
        private Fixture target_fixture;
        private Vector2 target_point;
        private bool should_split;
        private Updatable victim;
        /// <summary>
        /// Seconds between the hit and the spawning of child bolts.
        /// </summary>
        public float delay_time = 0.2f;
        /// <summary>
        /// The number of child bolts per split; the constructor overwrites it from component 1.
        /// </summary>
        public int num_bolts = 3;
        /// <summary>
        /// The first bolt splits on any hit, and children split only on units. The flag also picks
        /// the beam colour.
        /// </summary>
        public bool first_shot = true;
        /// <summary>
        /// The ray length, taken from component 2.
        /// </summary>
        private float range;
        public Spell_MadLightning_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data) : base((int)Utilities.Enums.MasterBulletList.MadLightningBullet, unique_id_override, source, cast_data)
        {
            // The sound plays at the ray origin because this bullet creates no body.
            screen_source.PlaySEMSoundEffect(origin, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            SetDirectionRotationStandard(direction_radians);
            rayOrigin = origin;
            num_bolts = GetComponent(spell_source, 1).Round();
            range = GetComponent(spell_source, 2);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void FinalizeSetup()
        {
            // The ray ends at origin + direction × range. For example, range 10 facing +x ends 10
            // units to the right.
            rayDestination = rayOrigin + Vector2.Multiply(direction, range);
            uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);
            LightningDrawer l = new LightningDrawer(screen_source, true, true);
            // The beam is drawn to target_point whether or not the ray hit anything. It is white
            // for the first bolt and yellow for children.
            l.AddBeam(rayOrigin, target_point, 5, 5, 1, first_shot ? Color.White : Color.Yellow, 255, 20);
            screen_source.objects.Add(l);
            if (target_fixture != null)
            {
                if (RayCollisionEvent(target_fixture, target_point))
                {
                    // Die runs only when the hit was handled. With should_split set, it leaves the
                    // bolt alive so Update can split it.
                    Die(false);
                }
            }
        }

        public override bool RayCollisionEvent(Fixture b, Vector2 hit_point)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                destroy_me = true;
                // A short-lived body is made at the hit point and cleaned up before returning.
                Body body = new Body(screen_source.World);
                body.Position = hit_point;
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, ConvertUnits.ToDisplayUnits(hit_point));
                screen_source.PlaySEMSoundEffect(hit_point, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                Updatable u = b.Body.UserData as Updatable;
                // The victim is pushed along the bolt's direction with an impulse of
                // current_density × 5.
                b.Body.ApplyLinearImpulse(Vector2.Multiply(direction, current_density * 5), hit_point);
                u.OnHit(this);
                CleanBody(ref body);
                should_split = true;
                // The stored victim lets children start from where the victim is at split time.
                victim = u;
                return true;
            }
            if (StandardBulletCollisionWallCheck(b, false))
            {
                // Walls cause a split only for the first bolt. Children that hit walls just end.
                if (first_shot) should_split = true;
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, ConvertUnits.ToDisplayUnits(hit_point));
                screen_source.PlaySEMSoundEffect(hit_point, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                return true;
            }
            return false;
        }

        public override void Die(bool expired)
        {
            if (remove_me) return;
            // A bolt that will split keeps remove_me false so its Update can still spawn the
            // children.
            if (!should_split) remove_me = true;
            CleanBody();
        }

        public override void Update(RunersTime time)
        {
            if (remove_me) return;
            // The first Update stamps the fire time, and the split delay is counted from that
            // stamp.
            if (fire_time == TimeSpan.Zero) fire_time = time.gameTime;
            if (should_split && !remove_me && UberLibrary.uber_Misc.has_time_expired(delay_time, fire_time, time))
            {
                for (int i = 0; i < num_bolts; i++)
                {
                    // Children start at the victim's current position, or at the hit point if the
                    // victim or its body is gone.
                    Vector2 origin = victim == null || victim.body == null ? target_point : victim.body.Position;
                    // Each child gets a random direction and the parent's unique id.
                    Spell_MadLightning_Bullet b = new Spell_MadLightning_Bullet(spell_source, origin, Globals.RandomFloat((float)Math.PI * 2), unique_instance_id, spell_cast_data);
                    b.damage = this.damage;
                    b.first_shot = false;
                    b.num_bolts = num_bolts;
                    b.FinalizeSetup();
                    spell_source.bullets.Add(b);
                }
                remove_me = true;
            }
        }
    }
}
