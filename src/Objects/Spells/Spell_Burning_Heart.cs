/*
 * Defines a spell that fires no bullet: each ready cast only plays a particle burst and a sound at
 * the caster and returns the global cooldown, while its effect comes from a buff placed on the
 * caster during Setup.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics.SamplesFramework;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Burning_Heart : Spell
    {
        #region Setup

        public Spell_Burning_Heart(Updatable owner, bool setup, int unique_id_override)
            : base(61, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/burning_heart_shoot");
            s_fire_volume = 0.10f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/burning_heart");
            // The guard keeps a repeated Setup from adding the buff to the caster list twice.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_Burning_Heart_Buff(this));
            }
        }

        #endregion
        
        public override float Shoot()
        {
                // When not ready it returns 0 and plays nothing; the particle uses the owner's
                // pixel position, but the sound uses its physics body position.
                if (!CheckReadyAndApplybuffs()) { return 0f; }

                screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);

                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            // cooldown
            return GetCurrentGlobalCooldown();
        }
    }
}
