/*
 * The Grudge spell places one Spell_TheGrudge_Destructible at the instant-cast position within
 * range. Shoot builds the destructible first so its body can be tested, then rejects the cast if
 * the spell is not ready, a grudge already exists, the spot is outside the room, it touches listed
 * object types, walls lie within radius 2, or the cast fizzles. Each rejection disposes the new
 * body and returns 0. On success it starts the cooldown itself, registers the grudge with both the
 * spell and the screen, and plays the placement particle and sound. Update drops grudges flagged
 * remove_me, which frees the one-grudge slot.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;

using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_TheGrudge : Spell
    {
        /// <summary>
        /// Live grudges placed by this spell. Shoot refuses to place another while this list is not
        /// empty.
        /// </summary>
        List<Spell_TheGrudge_Destructible> grudge_list;
        public Spell_TheGrudge(Updatable owner, bool setup, int unique_id_override)
            : base(231, owner, setup, unique_id_override)
        {
            grudge_list = new List<Spell_TheGrudge_Destructible>();
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/stone_place");
            s_fire_volume = .100f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/brimstone_place");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/brimstone_trail");
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Stepping i back after RemoveAt keeps the element that shifted into slot i from being
            // skipped.
            for (int i = 0; i < grudge_list.Count; i++)
            {
                if (grudge_list[i].remove_me)
                {
                    grudge_list.RemoveAt(i);
                    i--;
                }
            }
        }
        public override float Shoot()
        {
            // The candidate is built before any check because its body is needed for the contact
            // and wall tests. Each rejecting branch below disposes that body.
            Vector2 cast_location = GetInstantCastPosition(GetCurrentRange());

            Spell_TheGrudge_Destructible b = new Spell_TheGrudge_Destructible(this, cast_location, -1);

            // A Count of 1 or more means only one grudge from this spell can exist at a time.
            if (!ready || grudge_list.Count >= 1)
            {
                b.body.Dispose();
                return 0;
            }
            if (!screen_source.current_room.InsideRoomBounds(cast_location, .5f))
            {
                b.body.Dispose();
                return 0;
            }

            UpdatableType[] exclusion_list = { UpdatableType.Enemy, UpdatableType.Player, UpdatableType.Pickup, UpdatableType.Bullet, UpdatableType.Destructible};
            // The same type list is passed both to gather the room's objects and to the contact
            // test.
            if (b.BodyContactsObject(screen_source.current_room.GetAllObjects(exclusion_list), exclusion_list))
            {
                b.body.Dispose();
                return 0;
            }
            // Rejects a spot when the wall test finds walls within a circle of radius 2 around the
            // body's position.
            if (UberLibrary.uber_Misc.CollisionCircleWalls(screen_source.current_room, b.body.Position, 2))
            {
                b.body.Dispose();
                return 0;
            }

            // The fizzle roll happens only after the placement is valid, so a blocked spot never
            // uses up a fizzle.
            if (SpellCastFizzles())
            {
                b.body.Dispose();
                return 0;
            }

            // Fire time, cooldown and readiness are set here only once placement has succeeded.
            fire_time = screen_source.time.gameTime;
            current_cooldown = GetCurrentCooldown();
            ready = false;

            b.FinalizeSetup();
            grudge_list.Add(b);
            // The grudge is added to the spell's list for the one-at-a-time limit and to the
            // screen's objects so the screen runs it.
            screen_source.objects.Add(b);

            screen_source.TriggerPEMParticle(particle_explosion, b.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(b.body.Position, s_fire, s_fire_volume);

            return GetCurrentGlobalCooldown();
        }
    }
}
