/*
 * A spell that, when ready, moves the player, every destructible and every enemy not flagged
 * immovable in the current room to random places through FindRandomPlace. Every call gets the same
 * list of destructible, enemy and spell objects, gathered before any move. Shoot returns the
 * global cooldown, and Setup registers the spell's sound and particles.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.Utilities;
using Enums = Runers.Utilities.Enums;
using RuneInput = System.UInt32;
using ProjectMercury;
using ProjectMercury.Emitters;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using static Runers.Utilities.Enums;
using RuneAction = System.UInt32;

namespace Runers.Objects.Spells {
   class Spell_War_Diviner : Spell {
      public Spell_War_Diviner (Updatable owner, bool setup, int unique_id_override) : base (31, owner, setup, unique_id_override) { }

      public override void Setup () {
         base.Setup ();

         s_fire = screen_source.RegisterSEMSoundEffect ("sfx/spells/air_wave_shoot");
         s_fire_volume = .07f;

         particle_trail = screen_source.RegisterPEMParticle ("particles/xml/airwave_shoot");
         particle_explosion = screen_source.RegisterPEMParticle ("particles/xml/airwave_explode");
      }

      public override float Shoot () {
         // Returns a zero cooldown when the spell is not ready.
         if ( !CheckReadyAndApplybuffs (true) ) return 0;
         var room = screen_source.current_room;
         // Collected once and passed to every placement call below.
         var all_new_spawn_objects = room.GetAllObjects(UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Spell);

         // The player is placed first, then destructibles, then movable enemies.
         room.FindRandomPlace (RoomController.MyPlayer (), all_new_spawn_objects, UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Spell);
         foreach ( var destructible in screen_source.current_room.destructibles ) {
            room.FindRandomPlace (destructible, all_new_spawn_objects, UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Spell);
         }
         foreach ( var enemy in screen_source.current_room.enemies ) {
            // IsImmovable takes the enemy's object id cast to MasterEnemyList; immovable enemies
            // keep their place.
            if ( !Enemy.IsImmovable ((MasterEnemyList) enemy.unique_object_id) ) room.FindRandomPlace (enemy, all_new_spawn_objects, UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Spell);
         }

         return GetCurrentGlobalCooldown ();
      }
   }
}
