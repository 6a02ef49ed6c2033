/*
 * An instant area spell: every potential victim within GetComponent(2) of the cast point gets the
 * flash flame buff. Setup adds that buff once and gives it the DoT fire particle. Shoot checks
 * readiness, applies the buff, plays an explosion particle scaled to the radius, and returns the
 * global cooldown. The cooldown is GetComponent(1) times the owner's factor.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_FlashFlame : Spell
    {
        #region Constructors
        public Spell_FlashFlame(Updatable owner, bool setup, int unique_id_override)
            : base(159, owner, setup, unique_id_override) { }
        #endregion

        #region Vitals methods
        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/flash_flame");
            this.s_fire_volume = 0.1f;
            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/DoT_fire");
            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/flash_flame");

            // The guard keeps repeated Setup calls from adding a second copy of the buff.
            if (BuffsNotSetup())
            {
                this.applies_on_enemy.Add(new Spell_FlashFlame_Buff(this));
                this.applies_on_enemy[0].SetParticle(this.particle_trail);
            }
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(false))
                return 0f;

            float radius = GetComponent(this, 2);
            Vector2 point = GetInstantCastPosition(this.spell_data.cast_range);

            List<Updatable> victims = this.screen_source.current_room.GetAllObjects(this.GetPotentialEntityVictimTypes());

            foreach (Updatable u in victims)
            {
                // Objects marked for removal are skipped. The distance test is strict, so an
                // object exactly at the radius is not hit.
                if (!u.remove_me && Vector2.Distance(point, u.body.Position) < radius)
                    UberLibrary.uber_Misc.ApplyBuffs(u, this, BuffSourceList.AppliesOnHit);
            }

            // The explosion scale is the current radius over the component's value at 0. For
            // example, a radius of 6 against a base of 4 gives 1.5.
            this.screen_source.TriggerPEMParticle(this.particle_explosion, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(point), radius / this.spell_data.component_data[2].calculation_function(0));
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            return GetComponent(this, 1) * (this.owner == null ? 1f : this.owner.GetCurrentCooldown());
        }
        #endregion
    }
}
