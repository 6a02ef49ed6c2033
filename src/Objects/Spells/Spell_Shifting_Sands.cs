/*
 * Spell that, after its ready check, builds a fresh Shifting Sands buff with new cast data and a
 * particle, and applies it straight to the caster. No buff is stored in applies_on_caster; each
 * cast creates its own.
 */
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Shifting_Sands : Spell
    {
        public Spell_Shifting_Sands(Updatable owner, bool setup, int unique_id_override)
            : base(79, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/shifting_sands_shoot");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/shifting_sands_trigger");
            s_explode_volume = .1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/shifting_sands_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }

            // CreateSpellCastData is called at cast time, so the buff gets the spell's values as
            // they are at that moment.
            Buffs.Spell_Shifting_Sands_Buff new_buff = new Buffs.Spell_Shifting_Sands_Buff(this, CreateSpellCastData());
            // The particle is registered on every cast rather than once in Setup.
            new_buff.SetParticle(screen_source.RegisterPEMParticle("particles/xml/shifting_sands"));
            UberLibrary.uber_Misc.ApplyBuffSimple(owner, new_buff);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
}
