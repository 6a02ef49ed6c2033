/*
 * Buff placer for the Duelist spell. It applies Spell_Duelist_Buff to whatever it touches and
 * shows the spell's trail particle as its hazard effect. After each base update it moves onto the
 * caster's body, so the area follows the owner.
 */
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Duelist_Buff_Placer : BuffPlacer
    {
        public Spell_Duelist_Buff_Placer(Spell_Duelist spell_source, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBuffPlacerList.DuelistBuffPlacer, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_Duelist_Buff(this));

            hazard_particle = spell_source.particle_trail;

            SetBodyPosition();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Skipped when either body is null, so no position is copied from or onto a missing
            // body.
            if (body != null && spell_source.owner.body != null)
            {
                body.Position = spell_source.owner.body.Position;
            }
        }
    }
}
