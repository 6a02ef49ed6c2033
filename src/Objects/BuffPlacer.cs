/*
 * Builds a circular sensor zone that a spell places in the physics world, and buffs whatever
 * touches it. The constructor reads a BuffPlacerData entry by id and scales its size by the spell
 * cast data. It then builds a static or dynamic Cat6 sensor circle, and adds a warning delay for
 * ground-targeted damage or DoT zones cast by an Enemy. BeginContact filters each touching body by
 * the shooter's side and the affects_* flags, then records it in one of four contact lists;
 * EndContact removes it again. Update reads those lists every 0.1 s to apply on-hit buffs and
 * callbacks, and calls Die once the duration has run out. Die disposes the body and the light and
 * sets remove_me, after which Update, BeginContact, EndContact and a second Die return early.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects.Buffs;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Krypton.Lights;
using System.IO;

namespace Runers.Objects
{
    /// <summary>
    /// Lifetime is measured in seconds from the first Update, not from construction. Update never
    /// times out a hazard placer (placer_data.is_hazard), so it stays until Die is called.
    /// </summary>
    public class BuffPlacer : Updatable
    {
        /// <summary>
        /// Template entry from MasterSpellObject.master_buff_placer_list, selected by the id given
        /// to the constructor. Its size, duration, speed and flags seed the per-instance fields, so
        /// it is looked up before any of them.
        /// </summary>
        public BuffPlacerData placer_data;
        /// <summary>
        /// Stays -1 when there is no spell source; otherwise the constructor copies it from the
        /// spell.
        /// </summary>
        public int owner_object_id = -1;
        public SpellCastData spell_cast_data;

        public float current_bullet_size = 1.0f;///the calculated bullet size (including spell cast data influence)

        /// <summary>
        /// The four contact lists hold the objects that currently overlap the sensor, at most one
        /// entry per unique_instance_id. BeginContact adds to them, EndContact removes from them,
        /// and Update walks them on every tick.
        /// </summary>
        public List<Entity> player_contacts;
        public List<Enemy> enemy_contacts;
        public List<Bullet> bullet_contacts;
        public List<Destructible> destructible_contacts;

        /// <summary>
        /// May be null. Sizes and speeds then use a multiplier of 1, and shooter_category keeps its
        /// default value, so none of BeginContact's side filters match.
        /// SetDirectionRotationStandard and SetBodyPosition dereference it and need it non-null.
        /// </summary>
        public Spell spell_source;
        /// <summary>
        /// Chooses which side-filtering branch of BeginContact applies; only Cat2, Cat4, Cat6 and
        /// Cat9 have a branch.
        /// </summary>
        public Category shooter_category;

        /// <summary>
        /// While true, Update only draws an indicator circle and applies no buffs. The constructor
        /// sets it for enemy ground zones, and Update clears it once buffering_time has passed
        /// since spawn.
        /// </summary>
        public bool buffering = false;
        /// <summary>
        /// Buffs carried by this placer; subclasses such as the wandering flames placer add to it
        /// after the base constructor. GetTotalDamagePerTick sums their dot_damage.
        /// </summary>
        public List<Buff> applies_on_contact;
        /// <summary>
        /// Used as the force direction in FinalizeSetup and sent or received by the moving-placer
        /// packaging. SetDirectionRotationStandard fills it from an angle.
        /// </summary>
        public Vector2 direction = Vector2.Zero;
        /// <summary>
        /// Copied from the template without cast-data scaling and used as FinalizeSetup's force
        /// amplitude.
        /// </summary>
        public float base_move_speed;
        /// <summary>
        /// TimeSpan.Zero means the placer has not been updated yet. The first Update stamps the
        /// game time here, and both the lifetime and the buffering delay count from it.
        /// </summary>
        protected TimeSpan spawn_time = TimeSpan.Zero;

        private TimeSpan last_particle_tick = TimeSpan.Zero;
        /// <summary>
        /// Time of the last 0.1 s contact tick. It starts at spawn, so the first tick comes 0.1 s
        /// after the first Update.
        /// </summary>
        public TimeSpan last_tick_time = TimeSpan.Zero;

        //when is the placer removed

        public float duration;
        /// <summary>
        /// Particle effect id passed to TriggerPEMParticle on every frame outside buffering; it
        /// stays -1 unless something assigns it.
        /// </summary>
        public int hazard_particle = -1;
        /// <summary>
        /// Delay in seconds before a buffering zone takes effect. The constructor may recompute it
        /// and adds the same value to duration.
        /// </summary>
        public float buffering_time = 0.66f; 

        //which objects are affected by the placer
        public bool affects_allies = false;
        /// <summary>
        /// The affects_* flags start as copies of the template values and are only read by
        /// BeginContact, which uses them to reject contacts.
        /// </summary>
        public bool affects_allies_bullets = false;
        public bool affects_enemies = false;
        public bool affects_enemies_bullets = false;
        public bool affects_destructibles = false;
        /// <summary>
        /// When true, FinalizeSetup pushes the body along direction with base_move_speed as the
        /// amplitude.
        /// </summary>
        public bool apply_force_when_finalized = false;

        /// <summary>
        /// When true, Update passes the body to HandleRoomBounds every frame, after the buff tick.
        /// </summary>
        public bool handles_room_bounds = true;

        //buff placer callbacks
        public delegate void BuffPlacerUpdatableContactFunction(Updatable u);
        /// <summary>
        /// Optional per-tick callbacks. destructible_contact_function runs for each destructible
        /// contact, and entity_contact_function runs for each player and enemy contact, never for
        /// bullets.
        /// </summary>
        public BuffPlacerUpdatableContactFunction destructible_contact_function;
        public BuffPlacerUpdatableContactFunction entity_contact_function;

        public BuffPlacer(int buff_placer_id, Spell spell_source,
                                PhysicsGameScreen screen_source, int unique_id_override,
                                SpellCastData cast_data)
        {
            // -1 asks RoomController for a fresh id; any other value is used as given.
            if (unique_id_override == -1)
            {
                unique_instance_id = RoomController.NextBuffPlacerUniqueID();
            }
            else
            {
                unique_instance_id = unique_id_override;
            }
            this.screen_source = screen_source;
            this.spell_source = spell_source;

            updatable_type = UpdatableType.Buffplacer;

            player_contacts = new List<Entity>();
            enemy_contacts = new List<Enemy>();
            bullet_contacts = new List<Bullet>();
            destructible_contacts = new List<Destructible>();
            applies_on_contact = new List<Buff>();

            unique_object_id = buff_placer_id;
            // Every later step reads placer_data, so this lookup must come first.
            placer_data = MasterSpellObject.master_buff_placer_list[unique_object_id];

            affects_allies = placer_data.affects_allies;
            affects_allies_bullets = placer_data.affects_allies_bullets;
            affects_enemies = placer_data.affects_enemies;
            affects_enemies_bullets = placer_data.affects_enemies_bullets;
            affects_destructibles = placer_data.affects_destructibles;

            this.spell_source = spell_source;
            if (spell_source != null)
            {
                shooter_category = spell_source.shooter_category;
                owner_object_id = spell_source.owner_object_id;
            }

            // A null cast_data is replaced by the spell's own cast data, or by a default
            // SpellCastData when there is no spell.
            if (cast_data != null)
                spell_cast_data = cast_data;
            else
                spell_cast_data = this.CreateSpellCastData();

            // GetCurrentBulletDuration is virtual, so an override in a subclass runs here, before
            // that subclass's constructor body has run.
            duration = GetCurrentBulletDuration();
            base_move_speed = placer_data.base_move_speed;
            // Example: template size 2 with bullet_size 1.5 gives radius 3, and visual_scale = 3 /
            // 2 = 1.5. Without a spell source both stay at their template values and the scale is
            // 1.
            current_bullet_size = GetCurrentBulletSize();
            this.visual_scale = current_bullet_size / this.placer_data.size;

            //create internal body
            body = BodyFactory.CreateCircle(screen_source.World, current_bullet_size, 1);
            // A template speed of zero gives a static body. The sensor flag reports overlaps
            // without any physical response, and Cat6 is what lets BeginContact recognise and skip
            // other placers.
            this.body.IsStatic = (placer_data.base_move_speed == 0.0f) ? true : false;
            this.body.IsSensor = true;
            this.body.CollisionCategories = Category.Cat6;
            // UserData points back to this placer so that contact handlers can reach it from a
            // fixture.
            this.body.UserData = this;
            // Only placers flagged dies_on_walls get the wall test in BuffplacerCollisionEvent.
            if (this.placer_data.dies_on_walls)
            {
                this.body.OnCollision += BuffplacerCollisionEvent;
            }

            // The braceless null check guards the whole nested block. The delay applies only when
            // the owner is an Enemy, the spell carries Zone plus Damage or DoT, and it targets the
            // ground.
            if (spell_source != null)
            if ((this.spell_source.owner is Enemy) && (spell_source.spell_data.tags & SpellTags.Zone) == SpellTags.Zone)
            {
                if ((spell_source.spell_data.tags & SpellTags.Damage) == SpellTags.Damage || (spell_source.spell_data.tags & SpellTags.DoT) == SpellTags.DoT)
                {
                    if (spell_source.spell_data.targettingType == TargettingType.Ground)
                    {
                        buffering = true;
                        // Zones with data size up to 2.5 wait 0.66 s. Larger ones add a lerp of 0
                        // to 0.77 s by (size minus 2.5) times 0.125, clamped to 0..1; e.g. size
                        // 3.0 gives 0.0625 and waits about 0.71 s.
                        buffering_time = 0.66f + (placer_data.size > 2.5f ? MathHelper.Lerp(0f, 0.77f, MathHelper.Clamp(((this.current_bullet_size - 2.5f) * 0.125f), 0f, 1f)) : 0f);
                        // Both duration and the delay count from spawn_time, so extending duration
                        // keeps the active period equal to the template value. For example, a 2 s
                        // duration with a 0.66 s delay gives 2.66 s of life.
                        duration += buffering_time;
                    }
                }
            }
        }

        /// <summary>
        /// Body radius: template size times cast-data bullet_size, or the template size alone when
        /// there is no spell source.
        /// </summary>
        public override float GetCurrentBulletSize()
        {
            return placer_data.size * (this.spell_source == null ? 1f : this.spell_cast_data.bullet_size);
        }

        /// <summary>
        /// Template speed times cast-data bullet_speed, or unscaled when there is no spell source.
        /// The constructor and FinalizeSetup use the unscaled base_move_speed instead.
        /// </summary>
        public override float GetCurrentBulletSpeed()
        {
            return placer_data.base_move_speed * (this.spell_source == null ? 1f : this.spell_cast_data.bullet_speed);
        }

        /// <summary>
        /// Returns the cast-data damage multiplier on its own; no template damage factor is
        /// applied.
        /// </summary>
        public override float GetCurrentDamageOutput()
        {
            return this.spell_cast_data.base_damage_modifier;
        }

        /// <summary>
        /// Returns the template duration in seconds; cast data does not change it.
        /// </summary>
        public override float GetCurrentBulletDuration()
        {
            return this.placer_data.duration;
        }

        /// <summary>
        /// Run after direction and position are set. It pushes the body along direction when
        /// apply_force_when_finalized is true. For a static body it makes the body briefly
        /// non-static, re-assigns its current position so the position update runs again for its
        /// fixtures, then restores the static flag.
        /// </summary>
        public virtual void FinalizeSetup()
        {
            if (apply_force_when_finalized)
                this.ApplyForce(direction, this.base_move_speed);
            if (body.IsStatic == true)
            {
                body.IsStatic = false;
                body.Position = body.Position;
                body.IsStatic = true;
            }
        }

        /// <summary>
        /// Writes three floats: visual_scale, then position X and Y. The matching reader must take
        /// them in the same order.
        /// </summary>
        protected void PackageImmobileBuffPlacerData(ref BinaryWriter writer)
        {
            writer.Write((float)this.visual_scale);
            writer.Write(body.Position.X);
            writer.Write(body.Position.Y);
        }

        /// <summary>
        /// Reads the three floats written by PackageImmobileBuffPlacerData. It moves the body with
        /// rotation 0 through SetTransformIgnoreContacts rather than the Position setter.
        /// </summary>
        protected void UnpackageImmobileBuffPlacerData(ref BinaryReader reader)
        {
            this.visual_scale = reader.ReadSingle();
            Vector2 new_pos = new Vector2(reader.ReadSingle(), reader.ReadSingle());
            body.SetTransformIgnoreContacts(ref new_pos,0f);
        }

        /// <summary>
        /// Same layout as the immobile version, followed by direction X and Y: five floats in all.
        /// </summary>
        protected void PackageMovingBuffPlacerData(ref BinaryWriter writer)
        {
            writer.Write((float)this.visual_scale);
            writer.Write(body.Position.X);
            writer.Write(body.Position.Y);
            writer.Write(direction.X);
            writer.Write(direction.Y);
        }

        /// <summary>
        /// Reads the five floats in write order. The rotation is rebuilt from the received
        /// direction instead of being sent separately.
        /// </summary>
        protected void UnpackageMovingBuffPlacerData(ref BinaryReader reader)
        {
            this.visual_scale = reader.ReadSingle();
            Vector2 new_pos = new Vector2(reader.ReadSingle(), reader.ReadSingle());
            direction = new Vector2(reader.ReadSingle(), reader.ReadSingle());
            body.SetTransformIgnoreContacts(ref new_pos, uber_Misc.GetRadiansFromVector(direction));
        }

        /// <summary>
        /// Turns an angle in radians into a direction vector, passes it through the owner's
        /// ApplyAccuracy, and aligns the body rotation with the result.
        /// </summary>
        public void SetDirectionRotationStandard(float direction_radians)
        {
            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            direction = this.spell_source.owner.ApplyAccuracy(direction, this.spell_source.owner.GetCurrentAccuracy());
            if (body != null)
            {
                body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
            }
        }
     
        public override void Update(RunersTime time)
        {
            // spawn_time is stamped here rather than in the constructor, so time that passes
            // between construction and the first update does not count toward duration.
            if (this.spawn_time == TimeSpan.Zero)
            {
                this.spawn_time = time.gameTime;
                this.last_tick_time = time.gameTime;
            }

            // A removed placer skips everything below, including the light and room-bounds steps.
            if (this.remove_me)
            {
                return;
            }

            if (!placer_data.is_hazard)
            {
                // Expiry returns at once, so no buffs are applied on the final frame.
                if (uber_Misc.has_time_expired(this.duration, this.spawn_time, time))
                {
                    Die();
                    return;
                }
            }

            // During the delay there are no buffs and no particles, only a ground indicator at the
            // current radius. The frame that clears buffering still draws the indicator, and buffs
            // start on a later frame.
            if (this.buffering)
            {
                //if buff delay has occured, unset buffering
                if (uber_Misc.has_time_expired(this.buffering_time, this.spawn_time, time))
                {
                    this.buffering = false;
                }
                LightningDrawer.DrawIndicatorCircle(this.screen_source, this.body.Position, this.GetCurrentBulletSize());
            }
            else
            {
                if (body != null)
                {
                    // Particles are emitted every frame at the pixel position, scaled by
                    // visual_scale, whether or not anything is in contact.
                    this.screen_source.TriggerPEMParticle(this.hazard_particle, this.MyPositionInPixels, this.visual_scale);
                }

                //if a single tick has gone by, go through the contacts and apply stuff.
                if (uber_Misc.has_time_expired(0.1f, this.last_tick_time, time))
                {
                    // Restarting from this frame's time allows at most one tick per 0.1 s. For
                    // example, a 0.25 s gap between frames still yields one application, not two.
                    this.last_tick_time = time.gameTime;
                    for (int i = 0; i < this.player_contacts.Count; i++)
                    {
                        // Players and enemies get the AppliesOnHit buffs and then the entity
                        // callback. Bullets only get buffs, and destructibles only get their
                        // callback.
                        uber_Misc.ApplyBuffs(this.player_contacts[i], this, BuffSourceList.AppliesOnHit);
                        if (entity_contact_function != null)
                        {
                            entity_contact_function(this.player_contacts[i]);
                        }
                    }
                    for (int i = 0; i < this.enemy_contacts.Count; i++)
                    {
                        uber_Misc.ApplyBuffs(this.enemy_contacts[i], this, BuffSourceList.AppliesOnHit);
                        if (entity_contact_function != null)
                        {
                            entity_contact_function(this.enemy_contacts[i]);
                        }
                    }
                    for (int i = 0; i < this.bullet_contacts.Count; i++)
                    {
                        uber_Misc.ApplyBuffs(this.bullet_contacts[i], this, BuffSourceList.AppliesOnHit);
                    }
                    for (int i = 0; i < this.destructible_contacts.Count; i++)
                    {
                        if (destructible_contact_function != null)
                        {
                            destructible_contact_function(this.destructible_contacts[i]);
                        }
                    }
                }
            }

			// The light, if there is one, follows the body every frame, including while buffering.
			if (this.light != null)
			{
				this.light.X = this.MyPositionInPixels.X;
				this.light.Y = this.MyPositionInPixels.Y;
			}

            if (handles_room_bounds)
            {
                // Passed by ref, so HandleRoomBounds is able to replace the body field.
                this.HandleRoomBounds(ref this.body, screen_source);
            }
        }
        
        /// <summary>
        /// OnCollision handler that is attached only for dies_on_walls placers.
        /// </summary>
        public bool BuffplacerCollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (this.body == null)
            {
                return false;
            }

            // Only bodies in Cat1 or Category.All start the wall test. The test uses a 0.3 circle
            // at the centre, not the full current_bullet_size radius.
            if ((b.Body.CollisionCategories == Category.Cat1) || (b.Body.CollisionCategories == Category.All))
            {
                if (this.body != null)
                {
                    if (uber_Misc.CollisionCircleWalls(screen_source.current_room,body.Position, 0.3f))
                    {
                        Die();
                        return true;
                    }
                }
            }

            // Every other contact returns false, which Farseer takes as disabling that contact.
            return false;
        }

        /// <summary>
        /// Decides whether a touching fixture counts and records it in a list. Returning false
        /// rejects the contact before anything is recorded.
        /// </summary>
        public override bool BeginContact(Contact contact)
        {
            Fixture a = contact.FixtureA;
            Fixture b = contact.FixtureB;

            if (this.body == null || this.body.FixtureList == null)
            {
                return false;
            }
            if (this.remove_me)
            {
                return false;
            }

            Fixture fx_other_obj;
            // Only FixtureList[0] is compared, so the placer is treated as a body with one
            // fixture. The other fixture is whichever side of the contact is not this one.
            if (a == this.body.FixtureList[0])
            {
                fx_other_obj = b;
            }
            else
            {
                fx_other_obj = a;
            }

            //if collides w/ other buff placers
            if ((fx_other_obj.Body.CollisionCategories == Category.Cat6))
            {
                // Placers never affect one another.
                return false;
            }

            // Destructibles are rejected unless affects_destructibles is set.
            if ((fx_other_obj.Body.CollisionCategories == Category.Cat9))
            {
                if (!affects_destructibles)
                {
                    return false;
                }
            }

            //bullet proof - allows "This bomb should only kill the enemies bullets" functionality
            if (this.shooter_category == Category.Cat6)
            {
                //if the bullet collides w/ either bullet layer
                if (fx_other_obj.Body.CollisionCategories == Category.Cat3 ||
                    fx_other_obj.Body.CollisionCategories == Category.Cat11)
                {
                    // For a Cat6 shooter, any bullet is rejected unless both bullet flags are set.
                    if ((this.affects_allies_bullets == false || this.affects_enemies_bullets == false))
                    {
                        return false;
                    }
                }
            }

            // For a Cat9 shooter, a bullet needs affects_enemies_bullets; other bodies pass this
            // filter.
            if (this.shooter_category == Category.Cat9)
            {
                if (fx_other_obj.Body.CollisionCategories == Category.Cat3 ||
                    fx_other_obj.Body.CollisionCategories == Category.Cat11)
                {
                    if (this.affects_enemies_bullets == false)
                    {
                        return false;
                    }
                }
            }

            // For a Cat2 shooter, Cat2 bodies are allies and Cat4 bodies are enemies, and each
            // bullet is judged by its own shooter_category. The direct casts require every Cat3 or
            // Cat11 body's UserData to be a Bullet. For example, with affects_enemies true and
            // affects_enemies_bullets false, a Cat4 enemy is accepted but a bullet shot by Cat4 is
            // rejected.
            if (this.shooter_category == Category.Cat2)
            {
                if (fx_other_obj.Body.CollisionCategories == Category.Cat2)
                {
                    if (this.affects_allies == false)
                    {
                        return false;
                    }
                }

                if (fx_other_obj.Body.CollisionCategories == Category.Cat3 ||
                    fx_other_obj.Body.CollisionCategories == Category.Cat11)
                {
                    if (((Bullet)fx_other_obj.Body.UserData).shooter_category == Category.Cat2)
                    {
                        if (this.affects_allies_bullets == false)
                        {
                            return false;
                        }
                    }
                }

                if (fx_other_obj.Body.CollisionCategories == Category.Cat4)
                {
                    if (this.affects_enemies == false)
                    {
                        return false;
                    }
                }

                if (fx_other_obj.Body.CollisionCategories == Category.Cat3 ||
                    fx_other_obj.Body.CollisionCategories == Category.Cat11)
                {
                    if (((Bullet)fx_other_obj.Body.UserData).shooter_category == Category.Cat4)
                    {
                        if (this.affects_enemies_bullets == false)
                        {
                            return false;
                        }
                    }
                }
            }

            // Mirror of the Cat2 case: for a Cat4 shooter, Cat4 bodies are allies and Cat2 bodies
            // are enemies.
            if (this.shooter_category == Category.Cat4)
            {
                if (fx_other_obj.Body.CollisionCategories == Category.Cat4)
                {
                    if (this.affects_allies == false)
                    {
                        return false;
                    }
                }

                if (fx_other_obj.Body.CollisionCategories == Category.Cat3 ||
                    fx_other_obj.Body.CollisionCategories == Category.Cat11)
                {
                    if (((Bullet)fx_other_obj.Body.UserData).shooter_category == Category.Cat4)
                    {
                        if (this.affects_allies_bullets == false)
                        {
                            return false;
                        }
                    }
                }

                if (fx_other_obj.Body.CollisionCategories == Category.Cat2)
                {
                    if (this.affects_enemies == false)
                    {
                        return false;
                    }
                }

                if (fx_other_obj.Body.CollisionCategories == Category.Cat3 ||
                    fx_other_obj.Body.CollisionCategories == Category.Cat11)
                {
                    if (((Bullet)fx_other_obj.Body.UserData).shooter_category == Category.Cat2)
                    {
                        if (this.affects_enemies_bullets == false)
                        {
                            return false;
                        }
                    }
                }
            }

            // Registration when this placer is fixture A. Each object is added once, matched by
            // unique_instance_id, and players, enemies and bullets only if Active; destructibles
            // are added here without the Active check.
            if (a == this.body.FixtureList[0])
            {
                if (fx_other_obj.Body.CollisionCategories == Category.Cat2)
                {
                    Entity collider = fx_other_obj.Body.UserData as Entity;
                    if (collider != null)
                    {
                        if (collider.active == ActiveState.Active && !player_contacts.Exists(x =>(x.unique_instance_id == collider.unique_instance_id)))
                        {
                            player_contacts.Add((Entity)fx_other_obj.Body.UserData);
                        }
                    }
                }

                //handle enemy contact events
                if (fx_other_obj.Body.CollisionCategories == Category.Cat4)
                {
                    Enemy collider = fx_other_obj.Body.UserData as Enemy;
                    if (collider != null)
                    {
                        if (collider.active == ActiveState.Active && !enemy_contacts.Exists(x => (x.unique_instance_id == collider.unique_instance_id)))
                        {
                            enemy_contacts.Add((Enemy)fx_other_obj.Body.UserData);
                        }
                    }
                }

                //handle bullet contact events
                if (fx_other_obj.Body.CollisionCategories == Category.Cat3 ||
                    fx_other_obj.Body.CollisionCategories == Category.Cat11)
                {
                    Bullet collider = fx_other_obj.Body.UserData as Bullet;
                    if (collider != null)
                    {
                        if (collider.active == ActiveState.Active && !bullet_contacts.Exists(x => (x.unique_instance_id == collider.unique_instance_id)))
                        {
                            bullet_contacts.Add((Bullet)fx_other_obj.Body.UserData);
                        }
                    }
                }

                //handle destruction contact events
                if (fx_other_obj.Body.CollisionCategories == Category.Cat9)
                {
                    Destructible collider = fx_other_obj.Body.UserData as Destructible;
                    if (collider != null)
                    {
                        if (!destructible_contacts.Exists(x => (x.unique_instance_id == collider.unique_instance_id)))
                        {
                            destructible_contacts.Add((Destructible)fx_other_obj.Body.UserData);
                        }
                    }
                }
            }

            //handle player 
            if (b == this.body.FixtureList[0])
            {
                if (fx_other_obj.Body.CollisionCategories == Category.Cat2)
                {
                    // In this fixture-B branch only a Player counts among Cat2 bodies; any other
                    // Cat2 object rejects the whole contact.
                    if (!(fx_other_obj.Body.UserData is Player))
                    {
                        return false;
                    }
                    Entity collider = fx_other_obj.Body.UserData as Entity;
                    if (collider != null)
                    {
                        if (collider.active == ActiveState.Active && !player_contacts.Exists(x => (x.unique_instance_id == collider.unique_instance_id)))
                        {
                            player_contacts.Add((Entity)fx_other_obj.Body.UserData);
                        }
                    }
                }
                
                //handle enemy contact events
                if (fx_other_obj.Body.CollisionCategories == Category.Cat4)
                {
                    Enemy collider = fx_other_obj.Body.UserData as Enemy;
                    if (collider != null)
                    {
                        if (collider.active == ActiveState.Active && !enemy_contacts.Exists(x => (x.unique_instance_id == collider.unique_instance_id)))
                        {
                            enemy_contacts.Add((Enemy)fx_other_obj.Body.UserData);
                        }
                    }
                }
                
                //handle bullet contact events
                if (fx_other_obj.Body.CollisionCategories == Category.Cat3 ||
                    fx_other_obj.Body.CollisionCategories == Category.Cat11)
                {
                    Bullet collider = fx_other_obj.Body.UserData as Bullet;
                    if (collider != null)
                    {
                        if (collider.active == ActiveState.Active && !bullet_contacts.Exists(x => (x.unique_instance_id == collider.unique_instance_id)))
                        {
                            bullet_contacts.Add((Bullet)fx_other_obj.Body.UserData);
                        }
                    }
                }
                
                //handle destruction contact events
                if (fx_other_obj.Body.CollisionCategories == Category.Cat9)
                {
                    Destructible collider = fx_other_obj.Body.UserData as Destructible;
                    if (collider != null)
                    {
                        // Unlike the fixture-A branch, a destructible here must be Active to be
                        // recorded.
                        if (collider.active == ActiveState.Active && !destructible_contacts.Exists(x => (x.unique_instance_id == collider.unique_instance_id)))
                        {
                            destructible_contacts.Add((Destructible)fx_other_obj.Body.UserData);
                        }
                    }
                }
            }

            // Every contact that passed the filters is kept, including one whose object was not
            // Active and so was not recorded.
            return true;
        }

        /// <summary>
        /// Removes the other object from its contact list when the overlap ends. The other body's
        /// category picks the list, and the lookup is by unique_instance_id.
        /// </summary>
        public override void EndContact(Contact contact)
        {
            Fixture a = contact.FixtureA;
            Fixture b = contact.FixtureB;

            if (this.body == null || this.body.FixtureList == null)
            {
                return;
            }
            // After Die the lists are left unchanged, since Update no longer reads them.
            if (this.remove_me)
            {
                return;
            }
            
            int index;
            // Cases where this placer is fixture A; the fixture-B cases follow with the roles
            // swapped.
            if (a == this.body.FixtureList[0])
            {
                //handle player contact events
                if (b.Body.CollisionCategories == Category.Cat2)
                {
                    // The Count check skips the cast and search on an empty list. The direct cast
                    // requires a Cat2 body's UserData to be an Entity.
                    if (player_contacts.Count > 0)
                    {
                        int match_id = ((Entity)b.Body.UserData).unique_instance_id;
                        index = player_contacts.FindIndex(0, player_contacts.Count,
                            delegate(Entity p)
                            {
                                return p.unique_instance_id == match_id;
                            }
                        );
                        if (index >= 0)
                        {
                            // Only the first match is removed; BeginContact never stores
                            // duplicates, so one removal is enough.
                            player_contacts.RemoveAt(index);
                        }
                    }
                }
                
                //handle enemy contact events
                if (b.Body.CollisionCategories == Category.Cat4)
                {
                    if (enemy_contacts.Count > 0)
                    {
                        int match_id = ((Enemy)b.Body.UserData).unique_instance_id;
                        index = enemy_contacts.FindIndex(0, enemy_contacts.Count,
                            delegate(Enemy e)
                            {
                                return e.unique_instance_id == match_id;
                            }
                        );
                        if (index >= 0)
                        {
                            enemy_contacts.RemoveAt(index);
                        }
                    }
                }
                
                //handle bullet contact events
                if (b.Body.CollisionCategories == Category.Cat3 ||
                    b.Body.CollisionCategories == Category.Cat11)
                {
                    if (bullet_contacts.Count > 0)
                    {
                        int match_id = ((Bullet)b.Body.UserData).unique_instance_id;
                        index = bullet_contacts.FindIndex(0, bullet_contacts.Count,
                            delegate(Bullet x)
                            {
                                return x.unique_instance_id == match_id;
                            }
                        );
                        if (index >= 0)
                        {
                            bullet_contacts.RemoveAt(index);
                        }
                    }
                }
                
                //handle player destruction events
                if (b.Body.CollisionCategories == Category.Cat9)
                {
                    if (destructible_contacts.Count > 0)
                    {
                        int match_id = ((Destructible)b.Body.UserData).unique_instance_id;
                        index = destructible_contacts.FindIndex(0, destructible_contacts.Count,
                            delegate(Destructible x)
                            {
                                return x.unique_instance_id == match_id;
                            }
                        );
                        if (index >= 0)
                        {
                            destructible_contacts.RemoveAt(index);
                        }
                    }
                }
            }

            // Same removal with the roles swapped, for when this placer is fixture B.
            if (b == this.body.FixtureList[0])
            {
                //handle player contact events
                if (a.Body.CollisionCategories == Category.Cat2)
                {
                    if (player_contacts.Count > 0)
                    {
                        int match_id = ((Entity)a.Body.UserData).unique_instance_id;
                        index = player_contacts.FindIndex(0, player_contacts.Count,
                            delegate(Entity p)
                            {
                                return p.unique_instance_id == match_id;
                            }
                        );
                        if (index >= 0)
                        {
                            player_contacts.RemoveAt(index);
                        }
                    }
                }

                //handle enemy contact events
                if (a.Body.CollisionCategories == Category.Cat4)
                {
                    if (enemy_contacts.Count > 0)
                    {
                        int match_id = ((Enemy)a.Body.UserData).unique_instance_id;
                        index = enemy_contacts.FindIndex(0, enemy_contacts.Count,
                            delegate(Enemy e)
                            {
                                return e.unique_instance_id == match_id;
                            }
                        );
                        if (index >= 0)
                        {
                            enemy_contacts.RemoveAt(index);
                        }
                    }
                }

                //handle bullet contact events
                if (a.Body.CollisionCategories == Category.Cat3 ||
                    a.Body.CollisionCategories == Category.Cat11)
                {
                    if (bullet_contacts.Count > 0)
                    {
                        int match_id = ((Bullet)a.Body.UserData).unique_instance_id;
                        index = bullet_contacts.FindIndex(0, bullet_contacts.Count,
                            delegate(Bullet x)
                            {
                                return x.unique_instance_id == match_id;
                            }
                        );
                        if (index >= 0)
                        {
                            bullet_contacts.RemoveAt(index);
                        }
                    }
                }

                //handle player destruction events
                if (a.Body.CollisionCategories == Category.Cat9)
                {
                    if (destructible_contacts.Count > 0)
                    {
                        int match_id = ((Destructible)a.Body.UserData).unique_instance_id;
                        index = destructible_contacts.FindIndex(0, destructible_contacts.Count,
                            delegate(Destructible x)
                            {
                                return x.unique_instance_id == match_id;
                            }
                        );
                        if (index >= 0)
                        {
                            destructible_contacts.RemoveAt(index);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// returns the additive damage of all contact spells
        /// spell damage/duration combinations that do damage once will have a duration/tick of 0f
        /// this calculation will be invalid in those instances.
        /// </summary>
        public float GetTotalDamagePerTick()
        {
            // An empty applies_on_contact list gives 0.
            float damage = 0f;
            for (int i = 0; i < applies_on_contact.Count; i++)
            {
                damage += applies_on_contact[i].dot_damage;
            }
            return damage;
        }

        public override void Die()
        {
            if (this.remove_me)
            {
                return;
            }
            // Set before the body is disposed, so any contact callback raised from here on returns
            // early.
            remove_me = true;
            if (body != null)
            {
                // The null body is what BuffplacerCollisionEvent and the other null checks test
                // afterwards.
                body.Dispose();
                body = null;
            }
            // The light is removed from the Krypton light list held by the game, which must be a
            // FarseerPhysicsGame for the cast to work.
            if (light != null)
            {
                ((FarseerPhysicsGame)screen_source.ScreenManager.Game).krypton.Lights.Remove(light);
                light = null;
            }
        }

        /// <summary>
        /// Evaluates component x of spell s at this placer's rune level. The level of the
        /// component's rune comes from cast data, is clamped to component_bounds[x] with X as
        /// minimum and Y as maximum, and goes to the component's calculation_function. For example,
        /// rune level 7 with bounds (1, 5) is evaluated at 5.
        /// </summary>
        public override float GetComponent(Spell s, int x)
        {
            int rune_level = uber_Misc.ClampInt(this.spell_cast_data.rune_levels[(int)s.spell_data.component_data[x].component_rune],
                                               spell_cast_data.component_bounds[x].X,
                                               spell_cast_data.component_bounds[x].Y);

            return s.spell_data.component_data[x].calculation_function(rune_level);
        }

        /// <summary>
        /// Applies a clamped (0-1) 2D movement force (in multiples of the body's mass)
        /// </summary>
        /// <param name="direction">The direction to move in, in clamped 2D form</param>
        /// <param name="amplitude">How strong the movement force is</param>
        public override void ApplyForce(Vector2 direction, float amplitude)
        {
            // With no body or a non-positive amplitude nothing happens, so placers with a
            // base_move_speed of 0 are never pushed.
            if (body == null || amplitude <= 0.0f)
            {
                return;
            }
            // Vector2 is a struct, so normalising this copy leaves the caller's vector unchanged.
            direction.Normalize();
            // Force = unit direction times amplitude times mass times 10. For example, amplitude 3
            // on mass 2 gives a force of length 60, an acceleration of 30, the same acceleration
            // any mass gets at amplitude 3.
            body.ApplyForce(Vector2.Multiply(direction, (amplitude * body.Mass * 10f)));
        }

        /// <summary>
        /// Moves the placer onto its caster's body, and does nothing when the owner or its body is
        /// missing. spell_source itself must be non-null.
        /// </summary>
        public void SetBodyPosition()
        {
            if (this.spell_source.owner != null && this.spell_source.owner.body != null)
            {
                this.body.Position = this.spell_source.owner.body.Position;
            }
        }

        /// <summary>
        /// The constructor uses this when it is given no cast data.
        /// </summary>
        public SpellCastData CreateSpellCastData()
        {
            if(spell_source == null)
            {
                return new SpellCastData();
            }
            return this.spell_source.CreateSpellCastData();
        }
    }
}
