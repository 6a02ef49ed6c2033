/*
 * A spell that reshuffles the room. Shoot checks readiness and applies buffs, collects all
 * destructibles, enemies and players in the current room, then passes that list to FindRandomPlace
 * to relocate the player and each destructible. Enemies are in the list but are not moved. Setup
 * registers the firing sound and the trail and explosion particles.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;

using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Far_Seer : Spell
    {
        public Spell_Far_Seer(Updatable owner, bool setup, int unique_id_override)
            : base(32, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
        }

        public override float Shoot()
        {
            // Returns 0 when the spell is not ready, so nothing moves and no cooldown is reported.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Room room = screen_source.current_room;

            // Built once before any move, so every FindRandomPlace call receives the same set of
            // objects.
            List<Updatable> others = room.GetAllObjects(UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Player);

            // Move the player
            room.FindRandomPlace(RoomController.MyPlayer(), others, UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Player);

            // Move all destructibles
            foreach (Destructible destructible in screen_source.current_room.destructibles)
            room.FindRandomPlace(destructible, others, UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Player);

            // On a successful cast the return value is the global cooldown; on an early exit it is
            // 0.
            return GetCurrentGlobalCooldown();
        }
    }
}
