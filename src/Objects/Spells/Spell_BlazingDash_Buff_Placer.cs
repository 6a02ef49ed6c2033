/*
 * A ground hazard that applies the blazing-dash damage-over-time buff on contact, at a given
 * position. It uses the spell's puddle particle, and its lifetime is derived in FinalizeSetup.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_BlazingDash_Buff_Placer : BuffPlacer
    {
        public Spell_BlazingDash_Buff_Placer(Spell spell_source,Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base((int)Enums.MasterBuffPlacerList.BlazingDashBuffPlacer,spell_source,spell_source.screen_source, unique_id_override, cast_data)
        {
            // Objects touching the placer receive this DoT buff; the placer itself is its source.
            applies_on_contact.Add(new Buffs.Spell_BlazingDash_DoT(this));
            body.Position = position;
            hazard_particle = spell_source.particle_placer_puddle;
        }

        public override void FinalizeSetup()
        {
            base.FinalizeSetup();
            // Duration is set after base.FinalizeSetup, so this value is the one that is kept.
            duration = GetCurrentBulletDuration();
        }

        public override float GetCurrentBulletDuration()
        {
            // Component 1 × the spell's bullet duration; for example 0.5 × 4 gives 2.
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }
    }
}
