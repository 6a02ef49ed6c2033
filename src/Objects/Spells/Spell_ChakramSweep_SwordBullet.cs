/*
 * A sword hitbox with duration 0.2 that spins, stays pinned to the caster, applies
 * Spell_Ice_Sword_Buff on hit and ignores walls. It draws the spell's first texture at the owner,
 * pivoting around the texture's bottom centre. When it dies, the parent Spell_ChakramSweep throws
 * num_chakrams chakrams with the same cast data.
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
using RuneAction = System.UInt32;

namespace Runers.Objects.Spells {
   /*
    * uses global variables :
    * e(0) : damage
    */

   class Spell_ChakramSweep_SwordBullet : Bullet {

      /// <summary>
      /// The number of chakrams thrown on death; 0 unless changed.
      /// </summary>
      public int num_chakrams = 0;

      public Spell_ChakramSweep_SwordBullet (Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base (220, unique_id_override, source, cast_data) {

         applies_on_hit.Add (new Buffs.Spell_Ice_Sword_Buff (this));

         this.body = BodyFactory.CreateBody (screen_source.World);
         // The 2.8 by 0.6 rectangle is centred 1.4 along local x. One end therefore sits at the
         // body origin and the blade reaches 2.8 outward.
         FixtureFactory.AttachRectangle (2.8f, 0.6f, 1f, new Vector2 (1.4f, 0), body);

         body.IsStatic = false;
         body.OnCollision += CollisionEvent;
         body.CollisionCategories = Category.Cat11;
         body.UserData = this;

         direction = uber_Misc.GetDirectionVectorFromRadians (direction_radians);
         // The body is set a quarter turn past the travel direction.
         body.Rotation = direction_radians + (float) Math.PI / 2f;
         SetBodyPosition ();

         duration = .2f;

         use_particle_trail = false;

         immune_to_forces = true;

         screen_source.PlaySEMSoundEffect (body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

      }

      public override float GetCurrentBulletDamage () {
         return GetComponent (spell_source, 0) * spell_cast_data.base_damage_modifier;
      }

      public override bool CollisionEvent (Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c) {
         return CollisionEventSoundOnHitNoWalls (a, b, c);
      }

      public override void Die (bool expired) {
         // The guard keeps the chakrams from being thrown twice.
         if ( remove_me ) return;
         ( (Spell_ChakramSweep) spell_source ).ThrowChakrams (num_chakrams, spell_cast_data);

         base.Die (expired);
      }

      public override void Draw (RunersTime time) {

         if ( body is not null && spell_source.owner is not null && spell_source.owner.body is not null ) {
            var transformMatrix = Resolution.getTransformationMatrix (screen_source.Camera.View);
            screen_source.ScreenManager.SpriteBatch.Begin (SpriteSortMode.Deferred, null, null, null, null, null, transformMatrix);
            // The origin is the texture's bottom centre, placed on the owner, so the sprite pivots
            // around the caster. Its rotation adds back a quarter turn to the body's rotation.
            screen_source.ScreenManager.SpriteBatch.Draw (spell_source.texture1, spell_source.owner.MyPositionInPixels, null, Color.White, body.Rotation + (float) ( Math.PI / 2 ), new Vector2 (spell_source.texture1.Width / 2, spell_source.texture1.Height), 1f, SpriteEffects.None, 0f);
            screen_source.ScreenManager.SpriteBatch.End ();
         }

      }

      public override void Update (RunersTime time) {
         base.Update (time);

         if ( body is not null ) {
            // The rotation drops by a fixed 0.27082697 radians per update, not per elapsed time,
            // so the sweep speed follows the update rate.
            body.Rotation -= .27082697f;

            if ( spell_source.owner is not null && spell_source.owner.body is not null ) {
               // Re-pinned to the owner every update so the sweep moves with the caster. If the
               // owner is gone, the body stays where it was.
               body.Position = spell_source.owner.body.Position;
            }
         }

      }

   }
}
