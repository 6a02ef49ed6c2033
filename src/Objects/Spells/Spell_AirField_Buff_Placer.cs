/*
 * A static sensor rectangle placed at a given position and turned to the caster's rotation; it
 * applies Spell_AirField_Buff on contact. Each update pushes contacted enemies along its rotation
 * with the full force and contacted bullets with a quarter of it. It also aims a line-emitter
 * puddle particle at one end, scaled by the current size relative to the component's base value.
 */
using System;
using System.Collections.Generic;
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
using ProjectMercury.Renderers;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using RuneAction = System.UInt32;

namespace Runers.Objects.Spells {
   /*
    * uses global variables :
    * e(0) : size
    * e(1) : force
    */

   class Spell_AirField_Buff_Placer : BuffPlacer {

      private float size;
      private float force;

      public Spell_AirField_Buff_Placer (Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data) : base (26, spell_source, spell_source.screen_source, unique_id_override, cast_data) {

         applies_on_contact.Add (new Buffs.Spell_AirField_Buff (this));

         // Any body left by the base constructor is disposed, so the sized rectangle below
         // replaces it.
         if ( body is not null ) { body.Dispose (); body = null; }
         force = GetComponent (spell_source, 1);
         size = GetComponent (spell_source, 0);

         // The rectangle is size*3 long and size wide; for example, size 2 gives 6 by 2 physics
         // units.
         body = BodyFactory.CreateRectangle (this.screen_source.World, size * 3, size, 1f);
         body.Position = position;
         body.UserData = this;
         body.IsSensor = true;
         body.CollisionCategories = Category.Cat6;
         body.IsStatic = true;

         body.Rotation = spell_source.owner.body.Rotation;

         screen_source.PlaySEMSoundEffect (body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

      }

      public override void Update (RunersTime time) {
         base.Update (time);
         // Stop once removal is pending or the body is gone, since everything below reads body.
         if ( remove_me || body is null ) return;
         if ( !remove_me ) {
            // Example: size 3 against a base value of 2 gives multiplier 1.5, so release speed 600
            // and line length 150.
            float multiplier = size / spell_source.spell_data.component_data[0].calculation_function(0);
            var particle_placer_puddle = ( (List<Emitter>) screen_source.GetPEMEmitter (spell_source.particle_placer_puddle) ) [0];
            ( (LineEmitter) particle_placer_puddle ).Angle = body.Rotation + (float) Math.PI / 2;
            particle_placer_puddle.ReleaseSpeed = 400 * multiplier;
            ( (LineEmitter) particle_placer_puddle ).Length = 100 * multiplier;
            // The point is 1.5*size from the centre, which is half of the 3*size long side. It is
            // rotated by the body's rotation plus a quarter turn.
            var pos = uber_Misc.RotateAboutOrigin (body.Position + new Vector2 (0, size * 1.5f), body.Position, MathHelper.ToDegrees (body.Rotation + (float) Math.PI / 2f));
            screen_source.TriggerPEMParticle (spell_source.particle_placer_puddle, ConvertUnits.ToDisplayUnits (pos), visual_scale);
         }
         foreach ( var bullet in bullet_contacts ) {
            // Bullets get a quarter of the force: force 8 pushes enemies with 8 and bullets with
            // 2.
            if ( bullet.body is not null ) bullet.ApplyForce (uber_Misc.GetDirectionVectorFromRadians (body.Rotation), force / 4f);
         }
         foreach ( var enemy in enemy_contacts ) {
            if ( enemy.body is not null ) enemy.ApplyForce (uber_Misc.GetDirectionVectorFromRadians (body.Rotation), force);
         }
      }

   }
}
