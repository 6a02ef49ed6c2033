/*
 * Ranger spell setup: it registers fire and explode sounds, trail, charge and explosion particles
 * and the arrow texture. It adds the ranger charge buff to the caster list once and attaches the
 * charge particle to that buff. Firing uses the inherited Shoot, while the buff's removal turns
 * its lifetime into a bullet volley.
 */
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_Ranger : Spell
    {
        public Spell_Ranger(Updatable owner, bool setup, int unique_id_override)
            : base(2, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "ranger_shoot");
            s_fire_volume = 0.045f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "ranger_explode");
            s_explode_volume = 0.06f;

            particle_trail = screen_source.RegisterPEMParticle("particles/" + "class/" + "ranger_trail");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/" + "class/" + "ranger_charge", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/" + "class/" + "ranger_explode");

            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites" + "/" + "ranger_arrow");

            if (this.BuffsNotSetup())
            {
                this.applies_on_caster.Add(new Spell_Ranger_Buff(this));
            }

            // The charge particle, not the arrow trail, is what the caster buff shows.
            this.applies_on_caster[0].SetParticle(particle_trail2);
        }
    }
}
