/*
 * Spell 10, whose whole effect is a buff on the caster. Setup loads a fire sound and two particle
 * effects, then adds an Ancient Mummy buff to the caster list. Shoot does no casting of its own:
 * it only passes the readiness and buff-application check, then returns the global cooldown.
 */
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;

namespace Runers.Objects.Spells //Namespace
{
    class Spell_Ancient_Mummy : Spell
    {
        public Spell_Ancient_Mummy(Updatable owner, bool setup, int unique_id_override) : base(10, owner, setup, unique_id_override)
        {


        }
        public override void Setup()
        {
            base.Setup();
            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;

            //Particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");

            //Buff setup
            if (BuffsNotSetup())
            {
                // Added only when BuffsNotSetup returns true. The buff gets this spell as its
                // source.
                applies_on_caster.Add(new Spell_Ancient_Mummy_Buff(this));
            }

        }
        public override float Shoot()
        {
            // Readiness and applying the caster buffs happen in this one call. When it fails,
            // Shoot returns 0 in place of a cooldown.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            //Cast spell

            //Cooldown
            return GetCurrentGlobalCooldown();
        }
    }
}
