/*
 * Casts Expulsion by placing a buff placer and playing a trail particle on the caster. Its
 * cooldown is component 0 scaled by the owner's cooldown.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Expulsion : Spell
    {
        public Spell_Expulsion(Updatable owner, bool setup, int unique_id_override)
            : base(241, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/expulsion_shoot");
            this.s_fire_volume = .10f;

            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/expulsion_trigger");
            this.s_explode_volume = .05f;
            // The trigger sound has a cooldown of 1, which limits how often it can repeat.
            this.s_explode_cooldown = 1;

            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/expulsion_shoot");
            this.particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/expulsion_puddle");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/expulsion_trigger");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // Unlike Air Field, this placer gets no position argument, and it is created with null
            // cast data.
            Spell_Expulsion_Buff_Placer b = new Spell_Expulsion_Buff_Placer(this, -1, null);
            b.FinalizeSetup();
            screen_source.objects.Add(b);

            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels); 
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Component 0 times the owner's cooldown, or times 1 when there is no owner. For
            // example, 6 × 0.5 gives 3.
            return GetComponent(this, 0) * (this.owner == null ? 1 : this.owner.GetCurrentCooldown());
        }
    }
}
