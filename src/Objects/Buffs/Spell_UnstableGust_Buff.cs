/*
 * A bullet-sourced buff that, on each recalculation, nudges bullet speed by a random amount,
 * either up or down, whose spread is set by component two.
 */
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Spell_UnstableGust_Buff:Buff
    {
        public Spell_UnstableGust_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[115];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        //Implement protected scaling attributes
        public override void TotalRecalculateCustom()
        {
            float wind = GetComponent(2);
            // Subtracting half the spread centres the random term; with wind 4 the change is
            // RandomFloat(4) minus 2, added to the existing speed.
            this.bullet_speed += Globals.RandomFloat(wind) - (wind/2);
        }
    }
}
