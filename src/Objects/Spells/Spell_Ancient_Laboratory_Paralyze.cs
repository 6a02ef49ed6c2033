/*
 * Implements a spell that fires no projectile: Setup registers its sound and particle and attaches
 * one buff, and Shoot applies the spell's buffs straight to the local player.
 */
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
   class Spell_Ancient_Laboratory_Paralyze : Spell
   {
      public Spell_Ancient_Laboratory_Paralyze(Updatable owner, bool setup, int unique_id_override)
         : base(347, owner, setup, unique_id_override)
      {
      }

      public override void Setup()
      {
         base.Setup();
         s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/paralyze_shoot");
         s_fire_volume = .1f;

         particle_explosion = screen_source.RegisterPEMParticle("particles/xml/paralyze_shoot");

         // The guard keeps repeated Setup calls from adding a second copy of the buff.
         if (BuffsNotSetup())
            applies_on_enemy.Add(new Buffs.Spell_Ancient_Laboratory_Paralyze_Buff(this));
      }

      /// <summary>
      /// Returns 0 on both paths. When ready, the sound plays at the caster while the particle
      /// fires at the player's position converted to display units.
      /// </summary>
      public override float Shoot()
      {
         if (!ready)
            return 0.0f;

         uber_Misc.ApplyBuffs(RoomController.MyPlayer(), this, Enums.BuffSourceList.AppliesOnHit);
         screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
         screen_source.TriggerPEMParticle(particle_explosion, ConvertUnits.ToDisplayUnits(RoomController.MyPlayer().body.Position));

         return 0.0f;
      }
   }
}
