/*
 * Spell entry 34. Setup registers its fire sound and its trail and explosion particles, and adds
 * the Mystic Seas caster buff.
 */
namespace Runers.Objects.Spells {
    class Spell_Mystic_Seas : Spell {
        public Spell_Mystic_Seas(Updatable owner, bool setup, int unique_id_override) : base(34, owner, setup, unique_id_override) {

        }

        public override void Setup() {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = .07f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");

            // Without this guard, a repeated Setup would add a second copy of the caster buff.
            if (BuffsNotSetup()) {
                applies_on_caster.Add(new Buffs.Spell_Mystic_Seas_Buff(this));
            }
        }
    }
}
