/*
 * Models one spell projectile. At construction it takes its template from the master bullet list
 * and derives size, density, duration, damage and speed by multiplying template values by the
 * spell's cast data. It then owns a Farseer circle body whose collisions are routed to overridable
 * handlers. Each Update runs buffs, which can resize the fixture and recompute mass and velocity,
 * then steers along optional path points, then checks lifetime, trail particles, room bounds and
 * the light. Path points are relative offsets until FinalizePathPoints rotates and translates them
 * by the body, so a body must exist before finalizing. Collision helpers sort the other fixture by
 * category into victim, ally or wall.
 */
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using ProjectMercury;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UberLibrary;

namespace Runers.Objects
{
    public class Bullet : Updatable
    {
        /// <summary>
        /// Template read from the master bullet list by unique_object_id at construction; every
        /// base size, density, damage, speed and duration used below is multiplied from it.
        /// </summary>
        public Runers.Utilities.BulletData bullet_data;
        public Spell spell_source;
        /// <summary>
        /// Multipliers and rune levels for this shot; the constructor falls back to the spell's own
        /// CreateSpellCastData when null is passed.
        /// </summary>
        public SpellCastData spell_cast_data;

        /// <summary>
        /// Gates fixture resizing in HandleBuffs to once per 0.25 seconds; it is reset whenever a
        /// newly added buff is first seen.
        /// </summary>
        public TimeSpan last_size_change_time;
        public bool destroy_me;
        public float damage;
        public List<Buff> applies_on_hit;
        /// <summary>
        /// Circle radius in physics units; visual_scale is this divided by the template size.
        /// </summary>
        public float current_bullet_size;
        /// <summary>
        /// Set when a beam from a non-player owner defers its ray cast to a script; BeamUpdate
        /// clears it 0.2 seconds after fire_time.
        /// </summary>
        public bool buffered;
        public float base_damage;
        /// <summary>
        /// Fixed at construction with cast speed already folded in; GetWorkingBulletSpeed
        /// multiplies only buffs onto it, while current_bullet_speed holds the latest result.
        /// </summary>
        public float base_bullet_speed;
        public float current_bullet_speed;

        /// <summary>
        /// Mass captured right after the fixture is created; RecalculateStats sets mass to this
        /// times the density multiplier, so buffs scale from the original mass instead of
        /// compounding.
        /// </summary>
        public float base_mass;
        public bool step_network_update;

        /// <summary>
        /// When set, FinalizeSetup launches the body along direction at base_bullet_speed.
        /// </summary>
        public bool apply_force_when_finalized;
        /// <summary>
        /// Waypoints consumed from index 0; they hold offsets relative to the bullet until
        /// FinalizePathPoints, and world positions afterwards.
        /// </summary>
        public List<BulletPathPoint> path_points;
        /// <summary>
        /// When the last path point is reached, the bullet dies quietly instead of keeping its
        /// velocity.
        /// </summary>
        public bool expires_after_path;
        /// <summary>
        /// When set, FinalizeSetup skips FinalizePathPoints so a subclass can finalize them itself.
        /// </summary>
        public bool custom_finalize_path_points;
        /// <summary>
        /// Category of the side that fired; the collision checks treat the other hittable
        /// categories as victims and this one as an ally.
        /// </summary>
        public FarseerPhysics.Dynamics.Category shooter_category;

        public bool hit_something;

        /// <summary>
        /// While set, ApplyForce does nothing and RecalculateStats leaves the body's rotation
        /// alone.
        /// </summary>
        public bool immune_to_forces;
        /// <summary>
        /// When set, RecalculateStats keeps the ratio of current velocity length to
        /// base_bullet_speed times mass as an extra speed multiplier, so a custom pace survives a
        /// recalculation.
        /// </summary>
        public bool custom_movespeed;

        public int owner_object_id = -1;
        public TimeSpan fire_time = TimeSpan.Zero;
        /// <summary>
        /// Holds template duration times cast duration after construction; FinalizeSetup then
        /// divides it by the cast bullet speed unless the template marks it independent.
        /// </summary>
        public float duration = 1;
        public float base_density_multiplier = 1;
        public float current_density = 1;
        public Vector2 direction = Vector2.Zero;
        /// <summary>
        /// Ten rune slots owned by the bullet itself; GetCurrentRuneLevel adds buff and cast-data
        /// levels to these, so a rune index must be 0 to 9.
        /// </summary>
        public int[] rune_levels = new int[10];
        public bool[] debuff_immune = new bool[10];
        public Vector2 fire_position = Vector2.Zero;
        /// <summary>
        /// Where the bullet is, or where it was last seen once its body is gone.
        /// </summary>
        public Vector2 LastPosition { get { return body != null ? body.Position : last_position; } }
        /// <summary>
        /// Refreshed every Update while a body exists, so LastPosition still answers after
        /// CleanBody drops the body.
        /// </summary>
        Vector2 last_position = Vector2.Zero;
        /// <summary>
        /// Direction remembered for when the body has no usable velocity, such as after a zero
        /// speed buff stopped it, so RecalculateStats can relaunch it the same way later.
        /// </summary>
        public Vector2 stored_direction = Vector2.Zero;

        public bool handles_room_bounds = true;
        public bool use_particle_trail = true;


        /// <summary>
        /// Cast data must be settled before the Get* calls below, since each of them multiplies by
        /// spell_cast_data. An override of -1 draws a new instance id from RoomController, and any
        /// other value is taken as is.
        /// </summary>
        public Bullet(int unique_object_id, int unique_id_override, Spell source, SpellCastData cast_data)
        {
            this.spell_source = source;
            this.unique_object_id = unique_object_id;
            this.bullet_data = MasterSpellObject.master_bullet_list[unique_object_id].DeepCopy();
            if (unique_id_override == -1)
            {
                this.unique_instance_id = RoomController.NextBulletUniqueID();
            }
            else
            {
                this.unique_instance_id = unique_id_override;
            }
            active = ActiveState.Active;
            updatable_type = UpdatableType.Bullet;
            this.spell_cast_data = cast_data;
            buffs = new List<Buff>();
            applies_on_hit = new List<Buff>();
            path_points = new List<BulletPathPoint>();
            this.screen_source = this.spell_source.screen_source;
            this.shooter_category = this.spell_source.shooter_category;
            this.owner_object_id = this.spell_source.owner_object_id;
            // fire_time starts at zero from its initializer, so here it takes the current game
            // time; lifetime and the beam delay are both measured from it.
            if (fire_time == TimeSpan.Zero)
            {
                fire_time = screen_source.time.gameTime;
            }
            if (cast_data != null)
            {
                spell_cast_data = cast_data;
            }
            else
            {
                spell_cast_data = CreateSpellCastData();
            }

            // Example: template size 0.2 with cast bullet_size 1.5 gives a radius of 0.3 and a
            // visual_scale of 1.5.
            this.current_density = GetCurrentBulletDensity();
            this.current_bullet_size = GetCurrentBulletSize();
            this.duration = GetCurrentBulletDuration();
            this.damage = GetCurrentBulletDamage();

            this.visual_scale = current_bullet_size / bullet_data.base_bullet_size;

            // No buffs exist yet, so both start equal: template speed 10 with cast speed 1.2 gives
            // 12 for each.
            base_bullet_speed = GetCurrentBulletSpeed();
            current_bullet_speed = GetCurrentBulletSpeed();

            this.LoadLight(screen_source, screen_source.mLightTexture, 15f, Color.White, 1, 0.7f, Krypton.Lights.ShadowType.Illuminated, true);
        }

        /// <summary>
        /// Must run after a body exists and direction is set, because path finalization and
        /// ApplyForce both use the body. Duration scaling: 2 seconds with cast bullet_speed 1.25
        /// gives 1.6 seconds, so a faster shot lives shorter and covers about the same distance.
        /// </summary>
        public virtual void FinalizeSetup()
        {
            if (!custom_finalize_path_points)
            {
                FinalizePathPoints(this.direction);
            }
            if (!bullet_data.duration_is_independant)
            {
                float safety_check = spell_cast_data.bullet_speed;
                this.duration /= safety_check;
            }
            // Beam-tagged spells hit through BeamBuffer's ray cast instead of flight alone.
            if ((spell_source.spell_data.tags & SpellTags.Beam) == SpellTags.Beam)
            {
                BeamBuffer();
            }
            if (apply_force_when_finalized)
            {
                ApplyForce(direction, base_bullet_speed);
            }
        }

        /// <summary>
        /// Returns only the cast damage modifier, not the damage field or any crit changes to it.
        /// </summary>
        public override float GetCurrentDamageOutput()
        {
            return spell_cast_data.base_damage_modifier;
        }

        /// <summary>
        /// Bare body with no fixture and no collision handler, linked back only through UserData;
        /// CleanBody first releases any previous body.
        /// </summary>
        public void CreateStandardBody()
        {
            CleanBody();
            this.body = new FarseerPhysics.Dynamics.Body(this.screen_source.World);
            this.body.UserData = this;
        }

        /// <summary>
        /// Radius and density come from the derived stats, and contacts go to the virtual
        /// CollisionEvent. base_mass is read after the fixture exists, so it reflects the density.
        /// </summary>
        public void CreateStandardBody(FarseerPhysics.Dynamics.Category category)
        {
            CleanBody();
            this.body = FarseerPhysics.Factories.BodyFactory.CreateCircle(this.screen_source.World, this.current_bullet_size, this.current_density);
            this.body.IsStatic = false;
            this.body.OnCollision += CollisionEvent;
            this.body.CollisionCategories = category;
            this.body.UserData = this;
            this.base_mass = body.Mass;
        }

        /// <summary>
        /// Same as the category overload, but the factory places a dynamic body at position and
        /// sets this bullet as user data.
        /// </summary>
        public void CreateStandardBodyExt(FarseerPhysics.Dynamics.Category category, Vector2 position)
        {
            CleanBody();
            this.body = FarseerPhysics.Factories.BodyFactory.CreateCircle(this.screen_source.World, this.current_bullet_size, this.current_density, FarseerPhysics.Dynamics.BodyType.Dynamic, position, this);
            this.body.OnCollision += CollisionEvent;
            this.body.CollisionCategories = category;
            this.base_mass = body.Mass;
        }

        /// <summary>
        /// Direction is always updated, even when no body exists yet to rotate.
        /// </summary>
        public void SetDirectionRotationStandard(float direction_radians)
        {
            this.direction = UberLibrary.uber_Misc.GetDirectionVectorFromRadians(direction_radians);

            if (body != null)
            {
                this.body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
            }
        }

        /// <summary>
        /// Aims from the owner toward the target point and puts fire_position on that point.
        /// Example: owner at (0,0), target (3,4) gives direction (0.6,0.8), distance 5,
        /// fire_position (3,4). The body must exist, since its rotation is set whenever the owner
        /// has a body.
        /// </summary>
        public void SetDirectionRotationInstant(Vector2 original_position)
        {
            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                this.direction = UberLibrary.uber_Misc.GetVectorToVector(spell_source.owner.body.Position, original_position);
                this.fire_position = spell_source.owner.body.Position + Vector2.Multiply(direction, Vector2.Distance(spell_source.owner.body.Position, original_position));
                this.body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
                // A target with a NaN coordinate makes fire_position NaN, so the bullet falls back
                // to firing from the owner.
                if (float.IsNaN(fire_position.X) || float.IsNaN(fire_position.Y))
                {
                    fire_position = spell_source.owner.body.Position;
                }
            }
        }

        /// <summary>
        /// Template speed times the product of every buff's speed factor times cast speed; 10 with
        /// buffs 0.5 and 2 and cast 1.2 gives 12.
        /// </summary>
        public override float GetCurrentBulletSpeed()
        {
            float multiplier = 1;
            for (int i = 0; i < buffs.Count; i++)
            {
                multiplier *= buffs[i].bullet_speed;
            }
            return (bullet_data.base_bullet_speed) * (multiplier) * (spell_cast_data.bullet_speed);
        }

        /// <summary>
        /// Each positive trait rank triggers its effect. Armor piercing and precise movements look
        /// up the owner's trait by type, so the owner must be an Entity holding that trait, since
        /// First throws when nothing matches. Exterminator scales damage in place by 1 + 0.35 per
        /// rank, 1.7 at rank 2, so repeated crits compound.
        /// </summary>
        public virtual void ApplyCritEffects(Updatable target)
        {
            if (spell_cast_data.armorPiercingRank > 0 && target is Enemy)
            {
                ((spell_source.owner as Entity).traits.Where(x => x.runers_trait.type == MasterTraitList.ArmorPiercing).First() as Trait_Armor_Piercing).Apply(true, target as Enemy);
            }
            if (spell_cast_data.preciseMovementsRank > 0)
            {
                ((spell_source.owner as Entity).traits.Where(x => x.runers_trait.type == MasterTraitList.PreciseMovements).First() as Trait_Precise_Movements).Apply(true);
            }
            if (spell_cast_data.exterminatorRank > 0 && target is Enemy && (target as Enemy).entity_type == EntityType.Bug)
            {
                this.damage *= (1 + (0.35f * spell_cast_data.exterminatorRank));
            }
        }

        /// <summary>
        /// Uses base_bullet_speed, which already includes cast speed, so only buffs vary it: base
        /// 12 with a 0.5 buff gives 6.
        /// </summary>
        public float GetWorkingBulletSpeed()
        {
            float multiplier = 1;
            for (int i = 0; i < buffs.Count; i++)
            {
                multiplier *= buffs[i].bullet_speed;
            }
            return (base_bullet_speed) * (multiplier);
        }

        public virtual float GetCurrentBulletDamage()
        {
            return (bullet_data.base_damage) * (spell_cast_data.base_damage_modifier);
        }

        public override float GetCurrentBulletDensity()
        {
            return (bullet_data.base_density) * (spell_cast_data.bullet_density);
        }

        public override float GetCurrentBulletSize()
        {
            return (bullet_data.base_bullet_size) * (spell_cast_data.bullet_size);
        }

        public override float GetCurrentBulletDuration()
        {
            return (bullet_data.duration) * (spell_cast_data.duration);
        }

        public override float GetCurrentDensityMultiplier()
        {
            float multiplier = 1;
            for (int i = 0; i < buffs.Count; i++)
            {
                multiplier *= buffs[i].bullet_density;
            }
            return (base_density_multiplier) * multiplier;
        }

        /// <summary>
        /// Sum of the bullet's own level, every buff's level and the cast level for that rune: 1 +
        /// 2 + 3 gives 6.
        /// </summary>
        public override int GetCurrentRuneLevel(int rune)
        {
            int working_rune_level = (this.rune_levels[rune]);
            for (int i = 0; i < buffs.Count; i++)
            {
                working_rune_level += buffs[i].rune_levels[rune];
            }
            working_rune_level += (spell_cast_data.rune_levels[rune]);

            return working_rune_level;
        }

        /// <summary>
        /// Ratio of a current radius to a reference: the component's positive function at 0 when a
        /// component index is given, else the template range. Radius 3 with range 2 gives 1.5.
        /// </summary>
        public float GetExplosionScale(float current_radiuss, int component = -1)
        {
            if (component >= 0)
            {
                return current_radiuss / spell_source.spell_data.component_data[component].positive_calculation_function(0);
            }
            return current_radiuss / this.bullet_data.range;
        }

        /// <summary>
        /// Per buff: a newly seen one is stamped with the current time, restarts the resize timer
        /// and triggers RecalculateStats. A size factor other than 1 grows the fixture once per
        /// 0.25 seconds, and expired buffs are removed.
        /// </summary>
        public bool HandleBuffs(RunersTime time)
        {
            bool changed = false;
            for (int i = 0; i < buffs.Count; i++)
            {
                if (!buffs[i].applied)
                {
                    buffs[i].time_applied = time.gameTime;
                    last_size_change_time = buffs[i].time_applied;
                    RecalculateStats();
                }
                if (buffs[i].bullet_size != 1 && uber_Misc.has_time_expired(0.25f, last_size_change_time, time))
                {
                    // The new radius comes from the current fixture, so growth compounds: 0.2 with
                    // factor 1.1 becomes 0.22, then 0.242. The new circle is attached, settings
                    // copied, and the old one destroyed, so index 0 again holds the only fixture.
                    current_bullet_size = body.FixtureList[0].Shape.Radius * buffs[i].bullet_size;
                    FarseerPhysics.Factories.FixtureFactory.AttachCircle(current_bullet_size, body.FixtureList[0].Shape.Density, body, body.UserData);
                    CopyFixture(body.FixtureList[1], body.FixtureList[0]);
                    body.DestroyFixture(body.FixtureList[0]);
                    last_size_change_time = time.gameTime;
                }
                if (uber_Misc.has_time_expired(buffs[i].buff_duration, buffs[i].time_applied, time))
                {
                    RemoveBuff(i);
                    // Stepping back keeps the buff that slid into slot i from being skipped, and
                    // stats are recomputed without the removed buff.
                    i--; RecalculateStats();
                }
                else
                {
                    // A buff counts as applied only once it has survived its first pass, so the
                    // first-seen branch runs only once for it.
                    buffs[i].applied = true;
                }
            }
            return changed;
        }
        
        /// <summary>
        /// Runs whenever the buff set changes. First it rebuilds density and mass, then it
        /// relaunches the body at the working speed, either toward the next path point or along its
        /// current heading. A working speed of 0 leaves the body stopped with its heading stored
        /// for later.
        /// </summary>
        public void RecalculateStats()
        {
            // recalculate mass
            float bullet_debuff_multiplier = 1;
            // Density shrinks as size grows: base density 1 at radius 0.3 against a template of
            // 0.2 gives 1 / 1.5, about 0.667, before buff density factors.
            float density_to_base = (bullet_data.base_density) / (current_bullet_size / (bullet_data.base_bullet_size));
            for (int i = 0; i < buffs.Count; i++)
            {
                bullet_debuff_multiplier *= buffs[i].density;
            }
            current_density = density_to_base * bullet_debuff_multiplier;
            if (body != null)
            {
                body.Mass = base_mass * this.GetCurrentDensityMultiplier();
            }

            // recalculate speed
            if(body != null && base_bullet_speed > 0 && (direction != Vector2.Zero || this.stored_direction != Vector2.Zero))
            {
                // stored_direction is taken from direction only once, the first time it is still
                // empty.
                if (stored_direction == Vector2.Zero && direction != Vector2.Zero)
                { 
                    stored_direction = direction;
                }
                if (path_points.Count > 0)
                {
                    // Measured before ResetDynamics clears the velocity; passing external_force
                    // false below keeps ApplyForce from rotating the path points again.
                    float speed_multiplier = custom_movespeed ? (body.LinearVelocity.Length() / (base_bullet_speed*body.Mass)) : 1;
                    body.ResetDynamics();
                    Vector2 working_direction = uber_Misc.GetVectorToVector(body.Position, path_points[0].position);
                    current_bullet_speed = GetWorkingBulletSpeed();
                    if (current_bullet_speed == 0)
                    {
                        stored_direction = working_direction;
                        return;
                    }
                    ApplyForce(working_direction, current_bullet_speed * path_points[0].speed_ratio * speed_multiplier, false);
                    if (!immune_to_forces)
                    {
                        body.Rotation = uber_Misc.GetRadiansFromVector(working_direction);
                    }
                }
                else
                {
                    Vector2 direction_vector;
                    // A near-zero velocity has no usable heading, so the stored direction is used
                    // and Normalize gets a nonzero vector.
                    if (Math.Abs(body.LinearVelocity.X) < 0.000001f && Math.Abs(body.LinearVelocity.Y) < 0.000001f)
                    {
                        direction_vector = this.stored_direction;
                    }
                    else
                    {
                        direction_vector = body.LinearVelocity;
                    }
                    float speed_multiplier = custom_movespeed ? (body.LinearVelocity.Length() / (base_bullet_speed * body.Mass)) : 1;
                    body.LinearVelocity = Vector2.Zero;
                    direction_vector.Normalize();
                    current_bullet_speed = GetWorkingBulletSpeed();
                    if (current_bullet_speed == 0)
                    {
                        stored_direction = direction_vector;
                        return;
                    }
                    ApplyForce(direction_vector, current_bullet_speed * speed_multiplier);
                    if (!immune_to_forces)
                    {
                        body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction_vector);
                    }
                }
            }
        }

        /// <summary>
        /// Needs a body of its own; it does nothing when the owner has no body.
        /// </summary>
        public void SetBodyPosition()
        {
            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                this.body.Position = this.spell_source.owner.body.Position;
            }
        }

        /// <summary>
        /// Treated as an external push, so a bullet on a path has its remaining waypoints turned by
        /// the push.
        /// </summary>
        public override void ApplyForce(Vector2 direction, float amplitude)
        {
            ApplyForce(direction, amplitude, true);
        }

        /// <summary>
        /// Force is unit direction times amplitude times mass times 10, so the resulting
        /// acceleration does not depend on mass. For an external push on a path, the angle the push
        /// adds to the predicted velocity rotates every remaining point around the body, then the
        /// bullet is re-aimed at the next point. The inner call passes false so it does not repeat
        /// this step.
        /// </summary>
        public void ApplyForce(Vector2 force_direction, float amplitude, bool external_force)
        {
            if (body != null && !immune_to_forces)
            {
                float original_rad = UberLibrary.uber_Misc.GetRadiansFromVector(body.GetLinearVelocityIncludingForce((float)screen_source.time.stepTime.TotalSeconds));
                force_direction.Normalize();
                this.body.ApplyForce(Vector2.Multiply((force_direction), (amplitude * body.Mass * 10)));
                if (external_force && path_points.Count > 0)
                {
                    current_bullet_speed = GetWorkingBulletSpeed() * path_points[0].speed_ratio;
                    float rads = UberLibrary.uber_Misc.GetRadiansFromVector(body.GetLinearVelocityIncludingForce((float)screen_source.time.stepTime.TotalSeconds));
                    float angle_offset = rads - original_rad;
                    RotatePathPoints(angle_offset);
                    body.ResetDynamics();
                    ApplyForce(UberLibrary.uber_Misc.GetVectorToVector(body.Position, path_points[0].position), current_bullet_speed, false);
                }
                // This writes the direction field, not the parameter: the predicted heading 0.1
                // seconds ahead.
                direction = body.GetLinearVelocityIncludingForce(0.1f);
                direction.Normalize();
            }
        }

        /// <summary>
        /// Carries filtering, material and handlers to the replacement fixture so a resize keeps
        /// collisions the same; density is passed separately to AttachCircle.
        /// </summary>
        private void CopyFixture(Fixture f_to, Fixture f_from)
        {
            f_to.UserData = f_from.UserData;
            f_to.Restitution = f_from.Restitution;
            f_to.Friction = f_from.Friction;
            f_to.IsSensor = f_from.IsSensor;
            f_to.CollisionGroup = f_from.CollisionGroup;
            f_to.CollisionCategories = f_from.CollisionCategories;
            f_to.CollidesWith = f_from.CollidesWith;
            f_to.OnCollision = f_from.OnCollision;
            f_to.OnSeparation = f_from.OnSeparation;
        }

        /// <summary>
        /// Leaving the room rectangle removes the bullet without Die, so no explosion, sound or
        /// light script is played.
        /// </summary>
        public void HandleRoomBounds()
        {
            if (body != null)
            {
                if (body.Position.X < this.screen_source.current_room.world_boundary_left || body.Position.X > this.screen_source.current_room.world_boundary_right ||
                    body.Position.Y < this.screen_source.current_room.world_boundary_top || body.Position.Y > this.screen_source.current_room.world_boundary_bottom)
                {
                    CleanBody();
                    this.remove_me = true;
                }
            }
        }

        /// <summary>
        /// Returns early once remove_me is set, so it runs once. expired true means a quiet end
        /// such as timeout or path end; false means an impact, which plays the explosion particle
        /// and sound when a body still exists.
        /// </summary>
        public virtual void Die(bool expired)
        {
            if (remove_me) 
            { 
                return; 
            }
            if (!expired && this.body != null)
            {
                this.screen_source.TriggerPEMParticle(spell_source.particle_explosion, this.MyPositionInPixels, visual_scale);
                this.screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
            }

            if (this.light != null && this.lightDieScript != null)
            {
                this.screen_source.objects.Add(this.lightDieScript);
            }
            remove_me = true;
            CleanBody();
        }

        /// <summary>
        /// Clamps the cast rune level into the cast bounds for component x, then evaluates the
        /// component: level 7 with bounds (0,5) uses 5. Buff and own rune levels are not included.
        /// </summary>
        public override float GetComponent(Spell s, int x)
        {
            int rune_level_after_bounds_check = uber_Misc.ClampInt(this.spell_cast_data.rune_levels[(int)s.spell_data.component_data[x].component_rune], 
                                                                    this.spell_cast_data.component_bounds[x].X, this.spell_cast_data.component_bounds[x].Y);
            return (s.spell_data.component_data[x].calculation_function(rune_level_after_bounds_check));
        }

        public void AddPathPoint(Vector2 location, float speed_ratio)
        {
            AddPathPoint(location.X, location.Y, speed_ratio);
        }

        /// <summary>
        /// Before FinalizePathPoints the coordinates are offsets relative to the bullet, not world
        /// positions.
        /// </summary>
        public void AddPathPoint(float x, float y, float speed_ratio)
        {
            BulletPathPoint point = new BulletPathPoint();
            point.position = new Vector2(x, y);
            point.speed_ratio = speed_ratio;
            this.path_points.Add(point);
        }

        public void FinalizePathPoints(Vector2 direction_vector)
        {
            FinalizePathPoints(uber_Misc.GetRadiansFromVector(direction_vector));
        }

        /// <summary>
        /// A leading point at the exact origin is dropped. Each point is rotated by the angle plus
        /// a quarter turn and then offset by the body position, and the body is launched toward the
        /// first point. A second call would transform the already-world positions again.
        /// </summary>
        public void FinalizePathPoints(float angle_radians)
        {
            if (this.path_points.Count == 0)
            {
                return;
            }
            if (path_points[0].position == Vector2.Zero)
            {
                path_points.RemoveAt(0);
            }
            for (int i = 0; i < this.path_points.Count; i++)
            {
                Vector2 pos = this.path_points[i].position;
                uber_Misc.RotateVector(ref pos, angle_radians + (MathHelper.PiOver2));
                this.path_points[i].position = pos;
                this.path_points[i].position += body.Position;
            }
            body.ResetDynamics();
            ApplyForce(uber_Misc.GetVectorToVector(body.Position, path_points[0].position), GetWorkingBulletSpeed() * path_points[0].speed_ratio, false);
        }

        /// <summary>
        /// RotateAboutOrigin takes degrees, hence the conversion, and a zero angle skips the loop.
        /// </summary>
        public void RotatePathPoints(float radians)
        {
            if (radians == 0)
            {
                return;
            }
            for (int i = 0; i < this.path_points.Count; i++)
            {
                this.path_points[i].position = uber_Misc.RotateAboutOrigin(this.path_points[i].position, this.body.Position, MathHelper.ToDegrees(radians));
            }
        }

        /// <summary>
        /// Negates about the world origin, so it only mirrors the path as intended while points are
        /// still relative offsets, before finalizing.
        /// </summary>
        public void NegatePathPoints(bool negate_x, bool negate_y)
        {
            for (int i = 0; i < this.path_points.Count; i++)
            {
                this.path_points[i].position = new Vector2(this.path_points[i].position.X * (negate_x? -1 : 1), this.path_points[i].position.Y * (negate_y ? -1 : 1));
            }
        }

        /// <summary>
        /// When this step's travel would pass the next point, the body snaps onto it and the point
        /// is dropped. After the last point, the bullet either dies quietly or keeps its current
        /// velocity, since the return skips re-aiming. Otherwise velocity is cleared and re-aimed
        /// at the point every frame.
        /// </summary>
        public void HandlePathPoints()
        {
            if (this.path_points.Count == 0)
            {
                return;
            }
            float dist_to_dest = Vector2.Distance(body.Position, path_points[0].position);
            float travel_dist = body.GetTravelDistance((float)screen_source.time.stepTime.TotalSeconds);
            if(travel_dist > dist_to_dest)
            {
                body.Position = path_points[0].position;
                this.path_points.RemoveAt(0);
                if (path_points.Count == 0)
                {
                    if (expires_after_path)
                    {
                        Die(true);
                    }
                    return;
                }
            }
            body.ResetDynamics();
            Vector2 working_direction = uber_Misc.GetVectorToVector(body.Position, path_points[0].position);
            ApplyForce(working_direction, GetWorkingBulletSpeed() * path_points[0].speed_ratio, false);
            body.Rotation = uber_Misc.GetRadiansFromVector(working_direction);
        }

        public override void Draw(RunersTime time)
        {}

        /// <summary>
        /// Buffs run before path steering so speed changes apply this frame. remove_me is checked
        /// again because HandlePathPoints can call Die. last_position is stored before
        /// HandleRoomBounds can drop the body.
        /// </summary>
        public override void Update(RunersTime time)
        {
            if (remove_me) 
            { 
                return; 
            }

            HandleBuffs(time);
            HandlePathPoints();
            if (remove_me)
            {
                return;
            }

            if (uber_Misc.has_time_expired(this.duration, this.fire_time, time))
            {
                Die(true);
                return;
            }
            if (body != null)
            {
                last_position = body.Position;
            }
            if (body != null && use_particle_trail)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_trail, this.MyPositionInPixels, (this.visual_scale));
            }
            if (handles_room_bounds)
            {
                HandleRoomBounds();
            }

            if (this.light != null && this.body != null)
            {
                this.light.X = this.MyPositionInPixels.X;
                this.light.Y = this.MyPositionInPixels.Y;
            }
        }

        /// <summary>
        /// A victim body's category equals exactly one of Cat2, Cat4 or Cat9 and differs from the
        /// shooter's. A Cat2 shooter hits Cat4 and Cat9, and a body with combined category flags
        /// matches none.
        /// </summary>
        public bool StandardBulletCollisionVictimCheck(Fixture b)
        {
            if ((this.shooter_category != Category.Cat4 && b.Body.CollisionCategories == Category.Cat4) ||
                    (this.shooter_category != Category.Cat2 && b.Body.CollisionCategories == Category.Cat2) ||
                    (this.shooter_category != Category.Cat9 && b.Body.CollisionCategories == Category.Cat9))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The mirror of the victim check: a fixture in the shooter's own hittable category.
        /// </summary>
        public bool StandardBulletCollisionAllyCheck(Fixture b)
        {
            Category c = b.Body.CollisionCategories;
            return c == this.shooter_category && (c == Category.Cat2 || c == Category.Cat4 || c == Category.Cat9);
        }

        /// <summary>
        /// Same test as the victim check, but Cat9 bodies never count.
        /// </summary>
        public bool StandardBulletCollisionVictimCheckNonDestructible(Fixture b)
        {
            if ((this.shooter_category != Category.Cat4 && b.Body.CollisionCategories == Category.Cat4) ||
                    (this.shooter_category != Category.Cat2 && b.Body.CollisionCategories == Category.Cat2))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Cat1 or All bodies are walls. Without use_original_collision the room's wall circle test
        /// at the body position with radius 0.3 must also pass; the ray checks pass true, so their
        /// hits count on category alone.
        /// </summary>
        public bool StandardBulletCollisionWallCheck(Fixture b, bool use_original_collision = false)
        {
            if (b.Body.CollisionCategories == Category.Cat1 ||
                        b.Body.CollisionCategories == Category.All)
            {
                if (use_original_collision || (body != null && uber_Misc.CollisionCircleWalls(screen_source.current_room, body.Position, 0.3f)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Cat2 shooters target enemies, Cat4 players, and Cat9 both; any other category yields an
        /// empty array.
        /// </summary>
        public UpdatableType[] GetPotentialEntityVictimTypes()
        {
            if (this.shooter_category == Category.Cat2)
            {
                return new [] { UpdatableType.Enemy };
            }
            else if (this.shooter_category == Category.Cat4)
            {
                return new[] { UpdatableType.Player };
            }
            else if (this.shooter_category == Category.Cat9)
            {
                return new[] { UpdatableType.Enemy, UpdatableType.Player };
            }
            return new UpdatableType[0];
        }

        /// <summary>
        /// Same mapping as the entity list, with destructibles added to each.
        /// </summary>
        public UpdatableType[] GetPotentialAllVictimTypes()
        {
            if (this.shooter_category == Category.Cat2)
            {
                return new[] { UpdatableType.Enemy, UpdatableType.Destructible };
            }
            else if (this.shooter_category == Category.Cat4)
            {
                return new[] { UpdatableType.Player, UpdatableType.Destructible };
            }
            else if (this.shooter_category == Category.Cat9)
            {
                return new[] { UpdatableType.Enemy, UpdatableType.Player, UpdatableType.Destructible };
            }
            return new UpdatableType[0];
        }

        /// <summary>
        /// Returning false tells Farseer to ignore the contact, so the bullet passes through
        /// anything that is neither victim nor wall, and also stops reacting once its body is gone.
        /// </summary>
        public virtual bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (body == null)
            {
                return false;// "Not valid collision"
            }
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = (Updatable)b.Body.UserData;
                victim.OnHit(this);
                Die(false);
                return true;// "Valid, delete bullet"
            }
            else if (StandardBulletCollisionWallCheck(b))
            {
                Die(false);
                return true;// "Valid, delete bullet"
            }
            return false; // "Not valid collision"
        }

        /// <summary>
        /// Piercing variant: victims are hit, with the explosion sound only when OnHit reports
        /// true, and the bullet passes on; walls still kill it.
        /// </summary>
        public bool CollisionEventSoundOnHit(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = (Updatable)b.Body.UserData;
                if (victim.OnHit(this))
                {
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                }
                return false;// "Valid, don't delete"
            }
            else if (StandardBulletCollisionWallCheck(b))
            {
                Die(false);
                return true;// "Valid, delete bullet"
            }
            return false; // "Not valid collision"
        }

        /// <summary>
        /// Piercing variant with no impact sound: victims are hit and passed through, and walls
        /// kill it.
        /// </summary>
        public bool CollisionEventNoSoundOnHit(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = (Updatable)b.Body.UserData;
                victim.OnHit(this);
                return false;// "Valid, don't delete"
            }
            else if (StandardBulletCollisionWallCheck(b))
            {
                Die(false);
                return true;// "Valid, delete bullet"
            }
            return false; // "Not valid collision"
        }

        /// <summary>
        /// Victims are hit with a sound when OnHit reports true; walls and everything else are
        /// passed through, so only lifetime or bounds end this bullet.
        /// </summary>
        public bool CollisionEventSoundOnHitNoWalls(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = (Updatable)b.Body.UserData;
                if (victim.OnHit(this))
                {
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                    return false;// "Valid, don't delete"
                }
                return false;// "Valid, don't delete"
            }
            return false; // "Not valid collision"
        }

        /// <summary>
        /// Filter for ray casts. An active victim is accepted unless the template disallows repeat
        /// hits and the target's recently_hit_by already holds this instance id. Player and enemy
        /// user data must be Entity, and destructibles Destructible. Walls are accepted on category
        /// alone.
        /// </summary>
        public virtual bool RayCollisionCheck(Fixture b)
        {
            if (StandardBulletCollisionVictimCheck(b) && (b.Body.UserData as Updatable).active == ActiveState.Active)
            {
                if (!this.bullet_data.can_hit_multiple_times)
                {
                    if ((b.Body.UserData as Updatable).updatable_type == UpdatableType.Player || (b.Body.UserData as Updatable).updatable_type == UpdatableType.Enemy)
                    {
                        if ((b.Body.UserData as Entity).recently_hit_by.Contains(this.unique_instance_id))
                        {
                            return false;
                        }
                    }
                    if ((b.Body.UserData as Updatable).updatable_type == UpdatableType.Destructible)
                    {
                        if ((b.Body.UserData as Destructible).recently_hit_by.Contains(this.unique_instance_id))
                        {
                            return false;
                        }
                    }
                }
                return true;// "Valid collision"
            }
            else if (StandardBulletCollisionWallCheck(b, true))
            {
                return true;// "Valid collision"
            }
            return false; // "Not valid collision"
        }

        /// <summary>
        /// On a victim, plays the explosion particle at the hit point converted to display units,
        /// then the sound, pushes the victim along direction with density times 5 at the hit point,
        /// then calls OnHit. A wall hit only plays the effects.
        /// </summary>
        public virtual bool RayCollisionEvent(Fixture b, Vector2 hit_point)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Body point_grab = new Body(this.screen_source.World);
                point_grab.Position = hit_point;
                this.screen_source.TriggerPEMParticle(spell_source.particle_explosion, ConvertUnits.ToDisplayUnits(hit_point));
                this.screen_source.PlaySEMSoundEffect(hit_point, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                Updatable victim = (Updatable)b.Body.UserData;
                b.Body.ApplyLinearImpulse(Vector2.Multiply(this.direction, this.current_density * 5f), hit_point);
                victim.OnHit(this);
                CleanBody(ref point_grab);
                return true;// "Valid, delete bullet"
            }
            else if (StandardBulletCollisionWallCheck(b, true))
            {
                this.screen_source.TriggerPEMParticle(spell_source.particle_explosion, ConvertUnits.ToDisplayUnits(hit_point));
                this.screen_source.PlaySEMSoundEffect(hit_point, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                return true;// "Valid, delete bullet"
            }
            return false; // "Not valid collision"
        }

        public void HandleDevilPosition(ref float current_angle, float current_radius)
        {
            HandleDevilPosition(ref current_angle, current_radius, true);
        }

        /// <summary>
        /// Orbits the owner: each call advances the angle by speed times 0.0013 radians, signed by
        /// clockwise, so speed 10 adds 0.013. The body sits at radius along cos and sin of that
        /// angle, and direction points outward. At zero speed only the trail is emitted, and
        /// without a body or owner body the bullet dies quietly.
        /// </summary>
        public void HandleDevilPosition(ref float current_angle, float current_radius, bool clockwise)
        {
            if (body != null && spell_source.owner != null && spell_source.owner.body != null)
            {
                if (current_bullet_speed > 0)
                {
                    current_angle = current_angle + (current_bullet_speed * 0.0013f) * ((clockwise)? 1 : -1);
                    body.Position = spell_source.owner.body.Position + (new Vector2((float)Math.Cos(current_angle) * current_radius, (float)Math.Sin(current_angle) * current_radius));
                    direction = uber_Misc.GetVectorToVector(spell_source.owner.body.Position, body.Position);
                }
                this.screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);
                return;
            }
            Die(true);
        }

        /// <summary>
        /// Empty hook for beam subclasses; BeamBuffer can call it with null time and data, so
        /// overrides must accept both.
        /// </summary>
        public virtual void RayCast(RunersTime time, object data)
        {}

        /// <summary>
        /// Non-player owners get the ray cast through a script after 0.2 seconds and are marked
        /// buffered; player-owned beams cast at once.
        /// </summary>
        public virtual void BeamBuffer()
        {            
            if (!(this.spell_source.owner is Player))
            {
                Script removeicon = new Script();
                removeicon.AddFunction(new ScriptFunction(RayCast), 0.2f, null, false);

                this.screen_source.objects.Add(removeicon);
                buffered = true;
            }
            else
            {
                RayCast(null, null);
            }
        }

        public void BeamUpdate()
        {
            if (uber_Misc.has_time_expired(0.2f, this.fire_time, screen_source.time))
            {
                buffered = false;
            }
        }

        /// <summary>
        /// Knocks target back with an impulse of density x 5, away from the bullet when
        /// away_from_bullet is set, else along the bullet's flight.
        /// </summary>
        public void ApplyForceToTarget(Updatable target, bool away_from_bullet = false)
        {
            if (target == null || target.body == null) return;
            // Without a body of its own, the push falls back to the flight direction even when
            // away_from_bullet is set.
            Vector2 push = (away_from_bullet && body != null) ? uber_Misc.GetVectorToVector(body.Position, target.body.Position) : direction;
            target.body.ApplyLinearImpulse(Vector2.Multiply(push, this.current_density * 5f), target.body.Position);
        }

        /// <summary>
        /// The impulse is density times 5 along the line from the bullet's center to the target,
        /// applied at the bullet's position. It is skipped when OnHit removed the target or it has
        /// no body, and this bullet's body must exist.
        /// </summary>
        public void StandardAOEHit(Updatable source, Updatable target)
        {
            target.OnHit(this);
            if(!target.remove_me && target.body != null)
            {
                Vector2 direction = uber_Misc.GetVectorToVector(this.body.Position, target.body.Position);
                target.body.ApplyLinearImpulse(Vector2.Multiply(direction, this.current_density * 5f), this.body.Position);
            }
        }

        /// <summary>
        /// A bullet without a spell gets default cast data; otherwise the spell builds it.
        /// </summary>
        public SpellCastData CreateSpellCastData()
        {
            if (this.spell_source == null)
            {
                return new SpellCastData();
            }
            return this.spell_source.CreateSpellCastData();
        }
    }
}
