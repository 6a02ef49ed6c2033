/*
 * Fires guardian fusion bullets. A bullet flies from its origin, and after more than 4 units it
 * stops and switches to collision category 11; a still-moving bullet of the same kind and owner
 * can then fuse with it. Fusing combines both type codes (0, 1 and 2, called fire, earth and speed
 * in the comments), expires the idle bullet with no effects, and changes the survivor's damage,
 * size, speed or piercing for a duration of 1.6. Trail and explosion particles for both codes come
 * from the parent fusion spell.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_Fusion_Bullet : Bullet
    {
        /// <summary>
        /// Code 0, 1 or 2 selects trail and explosion particles; other values draw none.
        /// </summary>
        public int type = 0;
        public int type2 = -1; //if type2 is set, then we know this is the result of a combo

        /// <summary>
        /// Set by Fuse; a fused bullet never idles or fuses again, and it cannot be absorbed by
        /// another bullet.
        /// </summary>
        bool fused = false;
        /// <summary>
        /// Set for fire plus earth; Update then widens the collider every frame.
        /// </summary>
        bool growing = false;
        /// <summary>
        /// Piercing bullets call OnHit and keep flying instead of dying on a victim.
        /// </summary>
        bool piercing = false;
        /// <summary>
        /// Set once the bullet stops after 4 units; an idle bullet waits on category 11 to be
        /// absorbed and never starts a fusion itself.
        /// </summary>
        bool idle = false;
        Vector2 origin_position = Vector2.Zero;

        public Spell_Guardian_Fusion_Bullet(Spell spell_source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.GuardianFusionBullet, unique_id_override, spell_source, cast_data)
        {
            // Starts on category 3 and moves to 11 only when idle, so the fusion check in
            // CollisionEvent only finds stopped bullets.
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            body.Position = origin;
            origin_position = body.Position;

            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage is spell component 1 scaled by the cast's damage modifier; size is component
            // 2 scaled by the cast's bullet size.
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }
        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.bullet_size;
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Returns true when the bullet dies from the contact, and false otherwise, including
            // piercing hits and fusions.
            if (StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                if (!piercing)
                {
                    Die(false);
                    return true;
                }
            }
            else if (StandardBulletCollisionWallCheck(b))
            {
                Die(false);
                return true;
            }
            else if (!fused && !idle && b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat11)
            {
                // Fusion needs another fusion bullet with the same id and owner that is not yet
                // fused; this bullet keeps its own type as the first code, and the other expires
                // with no explosion.
                Spell_Guardian_Fusion_Bullet other_bullet = b.Body.UserData as Spell_Guardian_Fusion_Bullet;
                if (other_bullet != null && !other_bullet.fused && other_bullet.unique_object_id == (int)Utilities.Enums.MasterBulletList.GuardianFusionBullet && other_bullet.spell_source.owner == spell_source.owner)
                {
                    Fuse(type, other_bullet.type);
                    other_bullet.Die(true);
                }
            }

            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Once more than 4 units from where it was created, an unfused bullet stops dead and
            // becomes a fusion target on category 11.
            if (!idle && !fused && Vector2.Distance(origin_position, body.Position) > 4 && body != null)
            {
                body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;
                body.ResetDynamics();
                idle = true;
            }
            if (body != null)
            {
                // A fused bullet draws a trail for each of its two codes; type2 stays -1 until
                // fusion, so an unfused bullet draws one.
                if (type == 0) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_fire_trail, MyPositionInPixels, visual_scale); }
                if (type == 1) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_earth_trail, MyPositionInPixels, visual_scale); }
                if (type == 2) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_speed_trail, MyPositionInPixels, visual_scale); }

                if (type2 == 0) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_fire_trail, MyPositionInPixels, visual_scale); }
                if (type2 == 1) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_earth_trail, MyPositionInPixels, visual_scale); }
                if (type2 == 2) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_speed_trail, MyPositionInPixels, visual_scale); }

                if (growing)
                {
                    // The visual scale grows twice as fast as the collider radius, which is kept
                    // in step with current_bullet_size.
                    current_bullet_size += 0.03F;
                    visual_scale += 0.06F;
                    ((FarseerPhysics.Collision.Shapes.CircleShape)body.FixtureList[0].Shape).Radius = current_bullet_size;
                }
            }
        }

        public override void Die(bool expired)
        {
            // A second Die call on an already removed bullet does nothing.
            if (remove_me)
                return;

            // Expired deaths, such as the absorbed partner and the split speed bullet, skip
            // particles and sound; other deaths play an explosion for both codes.
            if (!expired)
            {
                if (body != null)
                {
                    if (type == 0) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_fire_explode, MyPositionInPixels, visual_scale); }
                    if (type == 1) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_earth_explode, MyPositionInPixels, visual_scale); }
                    if (type == 2) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_speed_explode, MyPositionInPixels, visual_scale); }

                    if (type2 == 0) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_fire_explode, MyPositionInPixels, visual_scale); }
                    if (type2 == 1) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_earth_explode, MyPositionInPixels, visual_scale); }
                    if (type2 == 2) { screen_source.TriggerPEMParticle(((Spell_Guardian_Fusion)spell_source).particle_speed_explode, MyPositionInPixels, visual_scale); }
                }

                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_pitch, spell_source.s_explode_cooldown);
            }

            remove_me = true;
            CleanBody();
        }

        void Fuse(int fuse1, int fuse2)
        {
            // Fusion happens once, and only for a bullet still in flight.
            if (fused || idle)
                return;

            type = fuse1;
            type2 = fuse2;

            fused = true;
            duration = 1.6F;

            //fire + earth = growing bullet, double damage
            if ((fuse1 == 0 && fuse2 == 1) || (fuse1 == 1 && fuse2 == 0))
            {
                // Fire plus earth keeps its speed, doubles damage and grows every frame in Update.
                growing = true;
                damage *= 2;
            }
            else if ((fuse1 == 0 && fuse2 == 2) || (fuse1 == 2 && fuse2 == 0))
            {
                // Fire plus speed restarts at double speed and pierces, enabling repeat hits on a
                // copy of bullet_data so the change stays on this bullet. It also moves to
                // category 11, but fused stays true, so it cannot be absorbed.
                body.ResetDynamics();
                base_bullet_speed *= 2;
                bullet_data = bullet_data.DeepCopy();
                bullet_data.can_hit_multiple_times = true;
                piercing = true;
                ApplyForce(direction, base_bullet_speed);
                body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;
            } //fire + speed = piercing bullet
            else if ((fuse1 == 1 && fuse2 == 2) || (fuse1 == 2 && fuse2 == 1))
            {
                // Earth plus speed triples size and visual scale, resizes the collider to match
                // and relaunches at 1.5 times speed.
                current_bullet_size *= 3;
                visual_scale *= 3;
                body.ResetDynamics();
                base_bullet_speed *= 1.5F;
                ApplyForce(direction, base_bullet_speed);
                ((FarseerPhysics.Collision.Shapes.CircleShape)body.FixtureList[0].Shape).Radius = current_bullet_size;
            } //earth + speed = bigger bullet moving faster
            else if ((fuse1 == 0 && fuse2 == 0)) //4x damage increase
            {
                // Fire plus fire multiplies damage by 4 and leaves size and speed alone.
                damage *= 4;
            }
            else if ((fuse1 == 1 && fuse2 == 1)) //4x size, piercing
            {
                // Earth plus earth gives four times the size and collider radius and pierces,
                // using a copy of bullet_data; speed is unchanged.
                current_bullet_size *= 4;
                visual_scale *= 4;
                piercing = true;
                bullet_data = bullet_data.DeepCopy();
                bullet_data.can_hit_multiple_times = true;
                ((FarseerPhysics.Collision.Shapes.CircleShape)body.FixtureList[0].Shape).Radius = current_bullet_size;
            }
            else if ((fuse1 == 2 && fuse2 == 2)) //make 8 bullets
            {
                // Children fan out at -40, -30, up to +30 degrees around the current direction (x
                // * 10 - 40 for x from 0 to 7). Each is marked fused and speed-speed, with double
                // speed and duration 1.
                for (int x = 0; x < 8; x++)
                {
                    Spell_Guardian_Fusion_Bullet bullet = new Spell_Guardian_Fusion_Bullet(spell_source, body.Position, UberLibrary.uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(x * 10 - 40), -1, null);
                    bullet.type = 2;
                    bullet.type2 = 2;
                    bullet.fused = true;
                    bullet.base_bullet_speed *= 2;
                    bullet.FinalizeSetup();
                    bullet.duration = 1;
                    spell_source.bullets.Add(bullet);
                }
                // The speed plus speed bullet is replaced by its children. The fusion sound plays
                // while its body still exists, then it expires with no impact effects.
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);
                Die(true);
                return;
            }

            // Every other combination plays the fusion sound and keeps flying.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);
        }
    }
}
