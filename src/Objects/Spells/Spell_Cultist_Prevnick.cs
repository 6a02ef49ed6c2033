/*
 * Spell that fires no bullets. Shoot applies its buffs to every enemy in the current room at once
 * and returns the global cooldown. Setup registers a fire sound and two particles. It also adds a
 * Spell_Cultist_Prevnick_Buff to applies_on_enemy, but only when BuffsNotSetup returns true.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using ProjectMercury.Emitters;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Audio;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Cultist_Prevnick : Spell
    {
        #region Information
        public Spell_Cultist_Prevnick(Updatable owner, bool setup, int unique_id_override)
            : base(12, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region Setup
        public override void Setup()
        {
            base.Setup();

            #region Sounds
            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            this.s_fire_volume = .07f;
            #endregion

            #region Particles
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
            #endregion

            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Spell_Cultist_Prevnick_Buff(this));
            }
        }
        #endregion

        #region Shoot
        public override float Shoot()
        {
            // The || short-circuits, so CheckReadyAndApplybuffs(false) is reached only when the
            // spell is ready and the room has at least one enemy. Otherwise Shoot returns 0.
            if (!this.ready || screen_source.current_room.enemies.Count == 0 || !CheckReadyAndApplybuffs(false))
                return 0f;

            // Each enemy receives the buffs on the AppliesOnHit source list through
            // uber_Misc.ApplyBuffs, one call per enemy.
            foreach (Enemy e in this.owner.screen_source.current_room.enemies)
            {                
                uber_Misc.ApplyBuffs(e, this, Enums.BuffSourceList.AppliesOnHit);
            }

            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
