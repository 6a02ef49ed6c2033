/*
 * Implements a self-cast spell that gives its owner Spell_Winds_Grace_Buff. Setup registers the
 * cast sound and particle and adds the buff to the caster list when the buffs are not yet set up.
 * Shoot plays both at the owner after the readiness check.
 */
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Krypton.Lights;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Winds_Grace : Spell
    {
        public Spell_Winds_Grace(Updatable owner, bool setup, int unique_id_override)
            : base(402, owner, setup, unique_id_override)
        {            
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/winds_grace_cast");

            if(BuffsNotSetup())
            {
                // The buff takes this spell as its source, and its step protects the spell's
                // owner.
                applies_on_caster.Add(new Spell_Winds_Grace_Buff(this));
            }
        }

        public override float Shoot()
        {
            // When not ready, Shoot returns 0 and plays no effects.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            //particles
            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
