/*
 * Acts as a molten pool hazard. It applies Eruption_MoltenLake_Buff on contact and shows a large
 * fire particle beneath other objects. Its contact handler treats players and enemies differently:
 * an active player entering the pool adds one to the owning handler's flamesTouched at most once
 * per second and is shoved away from the pool, while an active enemy entering it is killed
 * outright.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;

namespace Runers.Objects
{
    class Eruption_MoltenLake : BuffPlacer
    {
        /// <summary>
        /// Handler whose flamesTouched counter this lake increments.
        /// </summary>
        Eruption_Handler hsource;

        /// <summary>
        /// Zero means no touch has been counted yet, so the first contact always counts.
        /// </summary>
        TimeSpan lastTouchTime = TimeSpan.Zero;

        public Eruption_MoltenLake(
                Eruption_Handler handler,
                PhysicsGameScreen source,
                Vector2 position,
                int unique_id_override,
                SpellCastData cast_data
            )
            : base(82, null, source, unique_id_override, cast_data)
        {
            shooter_category = Category.Cat6;

            applies_on_contact.Add(new Eruption_MoltenLake_Buff(this));
            body.Position = position;
            hsource = handler;

            hazard_particle = screen_source.RegisterPEMParticle("particles/xml/fire_pit_large", ParticleDepth.UnderObjects);

            handles_room_bounds = false;
        }

        public override bool BeginContact(Contact contact)
        {
            Fixture me = contact.FixtureA;
            Fixture other = contact.FixtureB;

            // Contacts are ignored once the body is gone or the lake is flagged for removal.
            if (body == null || body.FixtureList == null || remove_me)
                return false;

            Fixture ReferenceFixture;
            // ReferenceFixture is whichever fixture is not the lake's first fixture.
            if (me == body.FixtureList[0])
                ReferenceFixture = other;
            else
                ReferenceFixture = me;

            // This branch runs only when FixtureB is the lake's first fixture and FixtureA belongs
            // to a Cat2 body holding a Player. Bodies already in player_contacts are skipped.
            if (other == body.FixtureList[0] && me.Body.CollisionCategories == Category.Cat2)
            {
                if (!(me.Body.UserData is Player)) return false;

                Entity collider = me.Body.UserData as Entity;

                if (collider != null && collider.active == ActiveState.Active)
                    if (!player_contacts.Exists(x => x.unique_instance_id == collider.unique_instance_id))
                    {
                        //its the player - count a touch and push them away from the lake
                        if(lastTouchTime == TimeSpan.Zero || uber_Misc.has_time_expired(1f, lastTouchTime, screen_source.time))
                        {
                            hsource.flamesTouched++;
                            // The player is pushed with force 2100 along the direction from the
                            // lake's centre to the player's position.
                            lastTouchTime = screen_source.time.gameTime;
                            ((Entity)ReferenceFixture.Body.UserData).ApplyForce(uber_Misc.GetVectorToVector(body.Position, ((Entity)ReferenceFixture.Body.UserData).body.Position), 2100);
                        }
                    }
            }

            // An active Cat4 body holding an Enemy dies on entry; no touch is counted for it.
            if (other == body.FixtureList[0] && me.Body.CollisionCategories == Category.Cat4)
            {
                if (!(me.Body.UserData is Enemy)) return false;

                Entity collider = me.Body.UserData as Entity;

                if (collider != null && collider.active == ActiveState.Active)
                    if (!player_contacts.Exists(x => x.unique_instance_id == collider.unique_instance_id))
                    {
                        //an enemy touched the molten lake - it dies
                        ((Entity)ReferenceFixture.Body.UserData).Die();
                    }
            }

            // Every path returns false.
            return false;
        }
    }
}
