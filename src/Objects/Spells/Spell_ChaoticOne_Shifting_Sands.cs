/*
 * Spell whose setup registers its sounds and explosion particle. It also attaches a caster-applied
 * buff and gives that buff its own particle.
 */
using Runers.Utilities;
using Runers.Objects;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_Shifting_Sands : Spell
    {
        public Spell_ChaoticOne_Shifting_Sands(Updatable owner, bool setup, int unique_id_override)
            : base(402, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_explode");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/shifting_sands_explode");

            // The buff is created only when BuffsNotSetup reports true.
            if (BuffsNotSetup())
                applies_on_caster.Add(new Buffs.Spell_ChaoticOne_Shifting_Sands_Buff(this));

            // The particle goes onto the first caster buff. The count check prevents indexing an
            // empty list when no buff was added.
            if (applies_on_caster.Count > 0)
                applies_on_caster[0].SetParticle(screen_source.RegisterPEMParticle("particles/xml/shifting_sands"));
        }
    }
}
