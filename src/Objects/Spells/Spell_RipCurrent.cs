/*
 * A spell that, once the ready and buff check passes, drops a rip current placer at the mouse
 * position. The placer is added to the screen's object list, not to the spell's bullet list. Setup
 * registers the fire sound and a puddle particle drawn under objects.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_RipCurrent : Spell
    {   
        public Spell_RipCurrent(Updatable owner, bool setup, int unique_id_override)
            :base(210, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/rip_current");
            this.s_fire_volume = (0.15f);
            this.particle_placer_puddle = this.screen_source.RegisterPEMParticle("particles/xml/rip_current_puddle", Runers.ScreenSystem.ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // A false result fires nothing and returns 0.
            if (!this.CheckReadyAndApplybuffs(true))
                return 0;

            // The mouse position in meters is used directly; this method applies no cast-range
            // limit.
            Vector2 mouse_target = this.GetMousePositionMeters();

            Spell_RipCurrent_Buff_Placer rc = new Spell_RipCurrent_Buff_Placer(this, mouse_target, -1, null);
            rc.FinalizeSetup();
            this.screen_source.objects.Add(rc);
            
            // Returns the global cooldown on success.
            return this.GetCurrentGlobalCooldown();
        }
    }
}
