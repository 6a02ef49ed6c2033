/*
 * A standard Cat3 bullet fired in a given direction. Its damage is component 0 times the cast's
 * base damage modifier. When it dies without expiring, its position is added to the owning
 * Spell_Bungee's positions list.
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
using ProjectMercury.Renderers;
using ProjectMercury.Emitters;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using RuneAction = System.UInt32;

namespace Runers.Objects.Spells {
   /*
    * uses global variables :
    * e(0) : damage
    */

   class Spell_Bungee_Bullet : Bullet {

      public Spell_Bungee_Bullet (Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base (211, unique_id_override, spell_source, cast_data) {

         CreateStandardBody (Category.Cat3);
         SetBodyPosition ();

         SetDirectionRotationStandard (direction_radians);

         screen_source.PlaySEMSoundEffect (body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

         apply_force_when_finalized = true;

      }
      
      public override float GetCurrentBulletDamage () {
         // Example: a component value of 10 with a modifier of 1.5 gives 15 damage.
         return GetComponent (spell_source, 0) * spell_cast_data.base_damage_modifier;
      }

      public override void Die (bool expired) {
         // Without this guard, a second Die call would record a duplicate position.
         if ( remove_me ) return;

         // Only non-expired deaths are recorded. spell_source must be a Spell_Bungee, or the cast
         // throws.
         if ( !expired ) ( (Spell_Bungee) this.spell_source ).positions.Add (this.body.Position);
         base.Die (expired);
      }

   }
}
