using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Applies the Assurance buff to the caster.
    /// </summary>
    class Spell_Assurance : Spell
    {
        #region Constructor
        public Spell_Assurance(Updatable owner, bool setup, int unique_id_override)
            : base(295, owner, setup, unique_id_override)
        { }
        #endregion

        #region Functions
        /// <summary>
        /// Sets up the initial values of this spell.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/assurance_shoot");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/assurance_shoot");
            if (BuffsNotSetup())
            {
                // Applies to the caster, not the enemy; the guard keeps repeated Setup calls from
                // adding the buff twice.
                applies_on_caster.Add(new Spell_Assurance_Buff(this));
            }
        }

        /// <summary>
        /// Called when the user wishes to cast the spell.
        /// Applies the buff to the caster and plays a short particle effect.
        /// </summary>
        /// <returns>Cast time of the spell.</returns>
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            //Mini-particle effect
            ScriptFunction f = delegate(Runers.Utilities.RunersTime timer, object data)
            {
                // Reads the owner's position when each step runs, so the pulse follows the caster
                // as it moves.
                screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
            };
            Script s = new Script();
            s.AddFunction(f, 0f);
            s.AddFunction(f, 0.05f);
            s.AddFunction(f, 0.1f);
            // The script has to be added to the screen objects, or its timed steps never run.
            screen_source.objects.Add(s);
            
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);            
            
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
