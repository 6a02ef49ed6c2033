/*
 * Defines a jester bullet that gets the standard body, position, heading and fire sound. After its
 * normal update it is also dragged along by its caster's motion.
 */
using System.Text;
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework.Graphics;
using Krypton;
using Krypton.Lights;
using FarseerPhysics.Dynamics;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
   class Spell_Maniacal_Jester_Mirroring_Bullet_Bullet : Bullet
   {
      private float force_ratio;

      public Spell_Maniacal_Jester_Mirroring_Bullet_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
         : base(244, unique_id_override, spell_source, cast_data)
      {
         CreateStandardBody(Category.Cat3);

         SetBodyPosition();

         SetDirectionRotationStandard(direction_radians);

         screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

         // this needs to be at the bottom.
         apply_force_when_finalized = true;

         force_ratio = 1.5f;
      }

      public override void Update(RunersTime time)
      {
         base.Update(time);

         if (body != null && spell_source.owner != null && spell_source.owner.body != null)
         {
            // Each update shifts the body by the owner's velocity divided by 40 and scaled by
            // force_ratio. An owner moving at (4,0) moves the bullet by (0.15,0).
            body.Position += ((spell_source.owner.body.LinearVelocity / 40f) * force_ratio);
         }
      }
   }
}
