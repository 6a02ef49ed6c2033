/*
 * An element bullet of type 0, 1 or 2, launched from a given origin. Once it is more than 4 m from
 * its origin it stops and becomes idle. A moving, unfused bullet that touches an idle, unfused
 * Fusion bullet from the same owner takes on both elements. That partner dies quietly, and the
 * pair of elements decides the fused effect: growth, piercing speed, a large boulder, heavy
 * damage, or an eight-way burst. Trail and explosion particles are emitted for each element the
 * bullet carries. A victim hit kills the bullet unless it is piercing, and a wall hit always kills
 * it.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using ProjectMercury.Emitters;
using ProjectMercury;

namespace Runers.Objects.Spells
{
    class Spell_Fusion_Bullet : Bullet
    {
        /// <summary>
        /// This is set once, by Fuse or on burst children. It blocks further fusion and stops the
        /// bullet from going idle.
        /// </summary>
        private bool fused = false;
        public int type = 0; //0=fire,1=earth,2=speed
        /// <summary>
        /// This holds the second element after fusion. While it is -1, only the first element's
        /// particles play.
        /// </summary>
        public int type2 = -1; //-1 for nothing
        /// <summary>
        /// Only the fire-plus-earth fusion sets this. While it is true, Update enlarges the bullet
        /// every frame.
        /// </summary>
        private bool growing = false;
        /// <summary>
        /// A piercing bullet survives victim hits and keeps going. Only walls kill it.
        /// </summary>
        private bool piercing = false;
        /// <summary>
        /// Idle bullets have stopped after traveling 4 m. They cannot start a fusion but can be
        /// fused into.
        /// </summary>
        private bool idle = false;

        /// <summary>
        /// This is the reference point for the 4 m idling distance.
        /// </summary>
        private Vector2 origin_position = Vector2.Zero;

        public Spell_Fusion_Bullet(Spell spell_source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(208, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            body.Position = origin;
            origin_position = body.Position;
            SetDirectionRotationStandard(direction_radians);
            // Launch is deferred, so the launch force is applied when FinalizeSetup runs rather
            // than in the constructor.
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // The damage is component 1 times the base damage modifier, taken at the cast. Fusion
            // can then multiply it.
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }
        public override float GetCurrentBulletSize()
        {
            // The radius is component 2 times the cast's bullet_size. The growing and
            // size-multiplying fusions adjust it afterwards.
            return GetComponent(spell_source, 2) * spell_cast_data.bullet_size;
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // A victim is hit before the piercing check, so every bullet deals its hit even when
            // it then dies.
            if (StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
				// A non-piercing bullet dies and returns true, keeping the contact. A piercing one
				// returns false so it passes through.
				if (!piercing)
				{
					Die(false);
					return true;
				}
				else
				{
					return false;
				}
            }
            else if (StandardBulletCollisionWallCheck(b,false))
            {
                // A wall hit kills the bullet even when it is piercing.
                Die(false);
                return true;
            }
            else
            {
                // Only a moving, unfused bullet starts a fusion, and its partner must be in Cat11.
                // Update puts idle bullets in Cat11.
                if (!fused && !idle && b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat11)
                {
                    var v = b.Body.UserData as Spell_Fusion_Bullet;
                    // The partner must be an unfused Fusion bullet with id 208 from the same
                    // owner. The as cast yields null for any other Cat11 object.
                    if (v != null && !v.fused && v.unique_object_id == 208 && v.spell_source.owner == spell_source.owner)
                    {
                        // This bullet's type becomes the first element and the partner's the
                        // second. The partner then dies as expired, so it shows no explosion.
                        Fuse(type, ((Spell_Fusion_Bullet)b.Body.UserData).type);
                        ((Spell_Fusion_Bullet)b.Body.UserData).Die(true);
                    }
                }
                // Every other contact returns false and is ignored physically.
                return false;
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // An unfused bullet more than 4 m from its origin has its dynamics reset, moves to
            // Cat11 and goes idle, so later bullets can fuse into it.
            if (body != null && !idle && !fused && Vector2.Distance(origin_position, body.Position) > 4f)
            {
                body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;
                body.ResetDynamics();
                idle = true;
            }

            if (body != null)
            {
                // Each element the bullet carries triggers its own trail every frame, scaled by
                // visual_scale.
                if (type == 0)
                    screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_fire_trail, MyPositionInPixels, visual_scale);
                if (type == 1)
                    screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_earth_trail, MyPositionInPixels, visual_scale);
                if (type == 2)
                    screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_speed_trail, MyPositionInPixels, visual_scale);

                if (type2 == 0)
                    screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_fire_trail, MyPositionInPixels, visual_scale);
                if (type2 == 1)
                    screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_earth_trail, MyPositionInPixels, visual_scale);
                if (type2 == 2)
                    screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_speed_trail, MyPositionInPixels, visual_scale);

                // Each Update adds 0.03 to the radius and 0.06 to the visual scale, and the
                // fixture radius is kept equal to the size. For example, 60 updates add 1.8 to the
                // radius.
                if (growing)
                {
                    current_bullet_size += .03f;
                    visual_scale += .06f;
                    ((FarseerPhysics.Collision.Shapes.CircleShape)body.FixtureList[0].Shape).Radius = current_bullet_size;
                }
            }
        }

        public override void Die(bool expired)
        {
            // This guard prevents particles, sound and CleanBody from running twice.
            if (remove_me)
                return;
            // Expired deaths, from the duration running out or from being consumed by fusion or
            // the burst, skip the particles and the sound.
            if (!expired)
            {
                if (body != null)
                {
                    if (type == 0)
                        screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_fire_explode, MyPositionInPixels, visual_scale);
                    if (type == 1)
                        screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_earth_explode, MyPositionInPixels, visual_scale);
                    if (type == 2)
                        screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_speed_explode, MyPositionInPixels, visual_scale);

                    if (type2 == 0)
                        screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_fire_explode, MyPositionInPixels, visual_scale);
                    if (type2 == 1)
                        screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_earth_explode, MyPositionInPixels, visual_scale);
                    if (type2 == 2)
                        screen_source.TriggerPEMParticle(((Spell_Fusion)spell_source).particle_speed_explode, MyPositionInPixels, visual_scale);
                }
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
            }
            // The bullet is flagged for removal before CleanBody, so the guard above stops
            // repeated deaths.
            remove_me = true;
            CleanBody();
        }

        private void Fuse(int fuse1, int fuse2)
        {
            // This repeats the caller's check, so Fuse does nothing on an already fused or idle
            // bullet.
            if (fused || idle)
                return;
            type = fuse1;
            type2 = fuse2;
            fused = true;
            // Every fusion resets the lifetime to 1.6.
            duration = 1.6f;
            // The position is captured before any branch, because the speed-plus-speed branch
            // calls Die, which cleans up the body before the sound plays.
            Vector2 fuse_position = body.Position;
            // Each pair is checked in both orders, so which bullet touched first does not matter.
            // Fire plus earth keeps growing and doubles the damage.
            if (fuse1 == 0 && fuse2 == 1 || fuse1 == 1 && fuse2 == 0)
            {
                growing = true;
                damage *= 2f;
            }
            if (fuse1 == 0 && fuse2 == 2 || fuse1 == 2 && fuse2 == 0)
            {
                // Fire plus speed stops the bullet and relaunches it at double speed, making it
                // piercing and able to hit repeatedly.
                body.ResetDynamics();
                base_bullet_speed *= 2;
                // The bullet data is swapped for its DeepCopy before can_hit_multiple_times is
                // set, so the flag goes on that copy.
                bullet_data = bullet_data.DeepCopy();
                bullet_data.can_hit_multiple_times = true;
                piercing = true;
                ApplyForce(direction, base_bullet_speed);
                // Staying in Cat11 while fused means other bullets can see it as a partner
                // candidate, but the !v.fused check then rejects it.
                body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;
            }
            if (fuse1 == 1 && fuse2 == 2 || fuse1 == 2 && fuse2 == 1)
            {
                // Earth plus speed triples the size and visual scale and relaunches at 1.5 times
                // the speed. The fixture radius is updated to match.
                current_bullet_size *= 3;
                visual_scale *= 3;
                body.ResetDynamics();
                base_bullet_speed *= 1.5f;
                ApplyForce(direction, base_bullet_speed);
                ((FarseerPhysics.Collision.Shapes.CircleShape)body.FixtureList[0].Shape).Radius = current_bullet_size;
            }
            if (fuse1 == 0 && fuse2 == 0)
            {
                // Two fire bullets multiply the damage by 4.
                damage *= 4;
            }
            if (fuse1 == 1 && fuse2 == 1)
            {
                // Two earth bullets quadruple the size and become piercing, with the same data
                // copy and multi-hit flag as fire plus speed.
                current_bullet_size *= 4;
                visual_scale *= 4;
                piercing = true;
                bullet_data = bullet_data.DeepCopy();
                bullet_data.can_hit_multiple_times = true;
                ((FarseerPhysics.Collision.Shapes.CircleShape)body.FixtureList[0].Shape).Radius = current_bullet_size;
            }
            if (fuse1 == 2 && fuse2 == 2)
            {
                // Two speed bullets burst into eight children at offsets from -40 to +30 degrees
                // in 10-degree steps from the current direction. The original then dies as
                // expired.
                for (int i = 0; i < 8; i++)
                {
                    Spell_Fusion_Bullet new_bullet = new Spell_Fusion_Bullet(spell_source, body.Position, UberLibrary.uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians((i * 10) - 40), -1, null);
                    new_bullet.type = 2;
                    new_bullet.type2 = 2;
                    // Children are marked fused before launch, so they never go idle or fuse
                    // again.
                    new_bullet.fused = true;
                    // The doubled speed is set before FinalizeSetup, which runs with
                    // apply_force_when_finalized set by the constructor.
                    new_bullet.base_bullet_speed *= 2;
                    new_bullet.FinalizeSetup();
                    // Children live for 1, set after FinalizeSetup.
                    new_bullet.duration = 1f;
                    spell_source.bullets.Add(new_bullet);
                }
                Die(true);
            }
            // The fusion sound plays at the captured position for every pair, including the burst.
            screen_source.PlaySEMSoundEffect(fuse_position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);
        }
    }
}
