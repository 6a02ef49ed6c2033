/*
 * Buff from a buff placer using entry 128 of the master buff list, whose damage over time is
 * component 0 scaled by a public multiplier that other code can set.
 */
using Runers.ScreenSystem;

using FarseerPhysics.Factories;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_MoltenLake_Buff : Buff
    {
        public Spell_MoltenLake_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[128];
            source_type = Utilities.UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(0);
            // The multiplier is applied after the component is read, e.g. component 4 with a
            // multiplier of 1.5 gives 6; the default of 1 leaves it unchanged.
            dot_damage *= damage_multiplier;
            
        }

        public float damage_multiplier = 1;
    }
}
