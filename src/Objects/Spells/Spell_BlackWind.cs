/*
 * A spell that, when ready, builds a Script of ten bullet-spawning calls 0.1 apart and adds it to
 * the screen's objects. Each bullet starts at a random sideways offset ahead of where the caster
 * stood and faced at cast time. Shoot plays the fire sound and returns the global cooldown.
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
   class Spell_BlackWind : Spell {

      public Spell_BlackWind (Updatable owner, bool setup, int unique_id_override) : base (318, owner, setup, unique_id_override) { }

      public override void Setup () {
         base.Setup ();

         s_fire = screen_source.RegisterSEMSoundEffect ("sfx/spells/black_wind_shoot");
         s_fire_volume = .1f;

         s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/black_wind_explode");
         s_explode_volume = .1f;

         particle_trail = screen_source.RegisterPEMParticle("particles/xml/black_wind_trail");
         particle_explosion = screen_source.RegisterPEMParticle ("particles/xml/black_wind_explode");
      }

      public override float Shoot () {
         // Returns a zero cooldown when the spell is not ready.
         if ( !CheckReadyAndApplybuffs (true) ) return 0f;

         var width = 7f;   
         var cast_data = CreateSpellCastData ();

         var func = new ScriptFunction ((time, data) =>
         {
            // The local offset has x between -7 and 7 and y fixed at 42. It is then rotated by the
            // stored facing plus a quarter turn.
            var offset = new Vector2 (Globals.RandomFloatBetween (-width, width), width * 6);
            // data holds the caster's x, y and rotation, packed into a Vector3 when the script was
            // built, so later bullets ignore any movement after the cast.
            var d = (Vector3) data;
            var origin = new Vector2 (d.X, d.Y);
            offset = origin + offset;
            offset = uber_Misc.RotateAboutOrigin (offset, origin, MathHelper.ToDegrees (d.Z + (float) Math.PI / 2));
            var b = new Spell_BlackWind_Bullet (this, offset, d.Z, -1, cast_data);
            b.FinalizeSetup ();
            bullets.Add (b);
         });
         var scr = new Script ();
         for ( int i = 0; i < 10; i++ ) {
            // The delays run 0, 0.1, … 0.9, and every call gets the same snapshot of position and
            // rotation.
            scr.AddFunction (func, i * .1f, new Vector3(owner.body.Position.X, owner.body.Position.Y, owner.body.Rotation));
         }
         screen_source.objects.Add (scr);

         screen_source.PlaySEMSoundEffect (owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
         return GetCurrentGlobalCooldown ();
      }

   }
}
