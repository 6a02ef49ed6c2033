/*
 * Area spell with spell id 127. Setup registers the fire sound and a puddle particle at
 * UnderObjects depth, so the gas draws beneath the objects. Shoot checks readiness, creates one
 * Spell_ConsumingGas_Buff_Placer and adds it to the screen's object list, then returns the global
 * cooldown.
 */
#region File Description
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Runers.ScreenSystem;

using Runers;
using Runers.Objects;

using Runers.Utilities;

using Microsoft.Xna.Framework.Input.Touch;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Joints;

using Krypton.Lights;

using ProjectMercury;


using FarseerPhysics.SamplesFramework;

#endregion

namespace Runers.Objects.Spells
{
    class Spell_ConsumingGas : Spell
    {
        public Spell_ConsumingGas(Updatable owner, bool setup, int unique_id_override)
            : base(127, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = 0.25f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/consuming_gas_shoot", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // Returns 0 without placing anything when the spell is not ready.
            if (!CheckReadyAndApplybuffs())
                return 0.0f;

            // Takes no direction, passes -1 as the id and null as cast data.
            Spell_ConsumingGas_Buff_Placer b = new Spell_ConsumingGas_Buff_Placer(this, -1, null);
            b.FinalizeSetup();
            // Goes into screen_source.objects, not this spell's bullets list as the projectile
            // spells do.
            screen_source.objects.Add(b);
            return GetCurrentGlobalCooldown();
        }
    }
}
