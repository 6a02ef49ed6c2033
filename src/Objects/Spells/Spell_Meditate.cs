/*
 * Casts a two-stage self buff. Shoot resets the caster list to a fresh charge debuff before the
 * readiness check. It then schedules a Script with a timing argument of 2 that swaps the list to
 * the Meditate buff and applies it to the owner with a burst particle and sound. Update keeps the
 * charge particle on the owner for 2 seconds after fire_time.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using static Runers.Utilities.Enums;

namespace Runers.Objects.Spells
{
    class Spell_Meditate : Spell
    {
        #region variables
        #endregion variables

        #region setup
        public Spell_Meditate(Updatable owner, bool setup, int unique_id_override)
            : base(272, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/meditate_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/meditate_explode");
            s_explode_volume = 0.03f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/meditate_charge");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/meditate_shoot");

            // Setup seeds the caster list with the charge debuff only when BuffsNotSetup reports
            // true.
            if (BuffsNotSetup())
                applies_on_caster.Add(new Buffs.Spell_Meditate_Charge_Debuff(this));
        }
        #endregion setup

        #region update
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The charge particle shows while fewer than 2 seconds have passed since fire_time.
            if (!uber_Misc.has_time_expired(2, fire_time, time))
                screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
        }
        #endregion update

        public override float Shoot()
        {
            // The previous cast leaves the Meditate buff in the list, so the list is rebuilt with
            // only the charge debuff before the check runs.
            applies_on_caster.Clear();
            applies_on_caster.Add(new Buffs.Spell_Meditate_Charge_Debuff(this));

            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            ScriptFunction s = new ScriptFunction(delegate(RunersTime timer, object data)
            {
                // Inside the scheduled function, the list is swapped so that ApplyBuffs applies
                // only the Meditate buff to the owner.
                applies_on_caster.Clear();
                applies_on_caster.Add(new Buffs.Spell_Meditate_Buff(this));

                uber_Misc.ApplyBuffs(owner, this, BuffSourceList.AppliesToCaster);

                screen_source.TriggerPEMParticle(particle_trail2, owner.MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_explode, s_explode_volume, s_explode_pitch, 0);
            });
            Script s_root = new Script();
            s_root.AddFunction(s, 2, null, false);
            screen_source.objects.Add(s_root);

            return GetCurrentGlobalCooldown();
        }
    }
}
