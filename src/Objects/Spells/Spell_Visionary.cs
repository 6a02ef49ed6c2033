/*
 * Scatters the current room's enemies. Each enemy that Enemy.IsImmovable does not report as
 * immovable is moved by FindRandomPlace to a random spot that avoids destructibles, enemies and
 * players.
 */
using System.Collections.Generic;
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Visionary : Spell
    {

        public Spell_Visionary(Updatable owner, bool setup, int unique_id_override)
            : base(30, owner, setup, unique_id_override)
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
            // When the ready check fails, this returns 0 and moves nothing.
            if (!CheckReadyAndApplybuffs(true)) { return 0; }
            Room rm = screen_source.current_room;
            // The obstacle list is gathered once before the loop and reused for every enemy that
            // is placed.
            List<Updatable> immovable_objects = rm.GetAllObjects(UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Player);
            for (int i = 0; i < screen_source.current_room.enemies.Count; ++i )
            {
                // The enemy's unique_object_id is cast to MasterEnemyList to look up whether it
                // may be moved.
                if (Enemy.IsImmovable((Runers.Utilities.Enums.MasterEnemyList)screen_source.current_room.enemies[i].unique_object_id) == false)
                { rm.FindRandomPlace(screen_source.current_room.enemies[i], immovable_objects, UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Player); }
            }
            return GetCurrentGlobalCooldown();
        }

    }
}
