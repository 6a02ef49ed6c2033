/*
 * A spell that fires one unholy devil bullet along the owner's facing once the ready check passes.
 * Setup registers its fire and hit sounds and three particle effects. Its cooldown comes from
 * spell data instead of the base calculation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_UnholyDevil : Spell
    {
        public Spell_UnholyDevil(Updatable owner, bool setup, int unique_id_override)
            : base(214, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/unholy_devil_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/unholy_devil_hit");
            s_explode_volume = 0.1f;
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/unholy_devil_corporeal");
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/unholy_devil_ethereal");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/unholy_devil_explode");
        }

        public override float Shoot()
        {
            // A failed ready check returns 0 and fires nothing.
            if (!this.CheckReadyAndApplybuffs(true)) { return 0; }
            
            // The bullet is finalized before it joins the spell's bullet list.
            Spell_UnholyDevil_Bullet b = new Spell_UnholyDevil_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            return this.GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Component 2 is scaled by the owner's cooldown factor, or by 1 when there is no
            // owner. For example, component 2 = 4 with an owner factor of 0.75 gives 3.
            return this.GetComponent(this, 2) * (this.owner == null? 1.0f : owner.GetCurrentCooldown());
        }
    }
}
