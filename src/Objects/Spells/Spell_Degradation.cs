/*
 * A room-wide spell. When cast, it applies its on-hit buffs to every player and enemy in the
 * current room except the caster, then applies its caster buffs to the owner. Setup registers a
 * sound and a particle and, only if the buffs are not already set up, adds one enemy buff and one
 * caster buff. Shoot returns the global cooldown, or 0 if the readiness check fails.
 */
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Degradation : Spell
    {
        #region basics

        public Spell_Degradation(Updatable owner, bool setup, int unique_id_override)
            : base(289, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region spell_init
        public override void Setup()
        {
            base.Setup();
            ///Sound Effects
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/degradaton");
            s_fire_volume = 0.1f;

            ///Particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/degradation");
            
            // This guard stops a repeated Setup from adding duplicate buffs to the lists.
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Spell_Degradation_Buff(this));
                applies_on_caster.Add(new Spell_Degradation_CasterBuff(this));
            }
        }

        #endregion

        #region spell_behavior

        public override float Shoot()
        {
            // A failed check returns 0 and affects nobody.
            if(!CheckReadyAndApplybuffs(false)) return 0;
            Room room = owner.screen_source.current_room;
            // Players and enemies are gathered together, so both sides are affected regardless of
            // which side the owner is on.
            foreach (Updatable u in room.GetAllObjects(UpdatableType.Player, UpdatableType.Enemy))
            {
                if (u != owner)
                {
                    uber_Misc.ApplyBuffs(u, this, BuffSourceList.AppliesOnHit);
                    // The particle plays at each affected target's position.
                    screen_source.TriggerPEMParticle(particle_trail, u.MyPositionInPixels);
                }
            }
            // The caster buffs are applied after all other targets have been processed.
            uber_Misc.ApplyBuffs(owner, this, BuffSourceList.AppliesToCaster);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }

        #endregion

        #region tweens

        #endregion
    }
}
