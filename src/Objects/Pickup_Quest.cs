/*
 * Runs a spell pickup that is caught again and again and then detonates across the room. The
 * constructor stamps the spawn time and lifetime, and CreatePhysicalObject must follow before
 * anything can touch it. When the spell's owner touches it, a replacement spawns elsewhere in the
 * room with the leftover lifetime and one more power level, and this pickup dies. When the
 * lifetime runs out, Update hits every victim in the room with a quest bullet scaled by the power
 * level.
 */
using System;
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects
{
    public class Pickup_Quest : Pickup
    {
        #region variables
        /// <summary>
        /// Both stay -1 until CreatePhysicalObject registers the idle and grab particles.
        /// </summary>
        int particle = -1, particle_grab = -1;
        TimeSpan spawn_time = TimeSpan.Zero;
        public float duration;
        /// <summary>
        /// Starts at 0 and is raised by one on each catch; it scales the final blast damage.
        /// </summary>
        int power_level = 0;
        Spell spell_source;
        #endregion variables

        #region setup
        /// <summary>
        /// The screen comes from the caster spell's owner, so that owner must be set; expiry is
        /// measured from the game time at construction.
        /// </summary>
        public Pickup_Quest(Spell caster_spell, float remaining_time, int unique_id_override)
            : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = caster_spell.owner.screen_source;
            spawn_time = screen_source.time.gameTime;
            duration = remaining_time;
            spell_source = caster_spell;
            spell_pickup = true;
        }

        public void CreatePhysicalObject(Vector2 origin)
        {
            if (screen_source != null)
            {
                body = BodyFactory.CreateCircle(screen_source.World, 0.3f, 1);
                body.IsStatic = false;
                body.Position = origin;
                body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
                body.FixedRotation = true;
                body.CollisionCategories = Category.Cat5;
                particle = screen_source.RegisterPEMParticle("particles/xml/quest_pickup", ParticleDepth.OverObjects);
                particle_grab = screen_source.RegisterPEMParticle("particles/xml/quest_pickup_grab", ParticleDepth.OverObjects);
                s_pickup = screen_source.RegisterSEMSoundEffect("sfx/spells/quest_pickup");
            }
        }

        #endregion setup

        #region collision
        /// <summary>
        /// Returning true for categories 1, 5, 7 and All lets Farseer resolve the contact; any
        /// other category returns false and the contact is not resolved.
        /// </summary>
        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (b.Body.UserData as Updatable == spell_source.owner)
            {
                
                Entity p = b.Body.UserData as Entity;
                if (p != null)
                {
                    screen_source.TriggerPEMParticle(particle_grab, MyPositionInPixels);
                    screen_source.PlaySEMSoundEffect(body.Position, s_pickup, 0.1f);
                    // The leftover lifetime is duration minus the seconds elapsed since spawn: a
                    // 20 s pickup caught after 6 s spawns a 14 s replacement.
                    Pickup_Quest pp = new Pickup_Quest(spell_source, (float)(duration - (screen_source.time.gameTime.TotalSeconds - spawn_time.TotalSeconds)), -1);

                    //new position should be not really close to current position
                    Vector2 desired_position = screen_source.current_room.RandomPointInRoom();
                    // Random room points are rerolled until one lies at least 10 units from this
                    // body.
                    while (Vector2.Distance(body.Position, desired_position) < 10.0f)
                        desired_position = screen_source.current_room.RandomPointInRoom();
                    pp.CreatePhysicalObject(desired_position);
                    
                    pp.power_level = power_level + 1;
                    screen_source.objects.Add(pp);
                    Die();
                }
            }

            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
                return true;
            return false;
        }
        #endregion collision

        #region update
        public override void Update(RunersTime time)
        {
            if (body != null)
                screen_source.TriggerPEMParticle(particle, MyPositionInPixels);

            if (uber_Misc.has_time_expired(duration, spawn_time, time))
            {
                Spells.Spell_Quest_Bullet df = new Spells.Spell_Quest_Bullet(spell_source, -1, null);
                df.FinalizeSetup();
                // Power level divided by 1.5 multiplies the bullet's damage: level 3 doubles it,
                // and a pickup never caught, still at level 0, multiplies it by 0.
                df.damage *= power_level / 1.5f;
                List<Updatable> victims = screen_source.current_room.GetAllObjects(spell_source.GetPotentialEntityVictimTypes());
                foreach (Updatable e in victims)
                {
                    // Objects already marked for removal are not hit.
                    if (!e.remove_me)
                        e.OnHit(df);
                }
                screen_source.PlaySEMSoundEffect(Vector2.Zero, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 10, DataLoader.UI_white_pixel, Color.White, 0);
                Die();
            }
        }
        #endregion update
    }
}
