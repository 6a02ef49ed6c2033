/*
 * A buff that a bullet applies, keeping the bullet as its source and, on recalculation, taking
 * move speed and density from its buff data components.
 */
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// Penitence slows a target.
    /// </summary>
    class Spell_Penitence_Buff:Buff
    {
        public Spell_Penitence_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[29];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        //Implement protected scaling attributes
        public override void TotalRecalculateCustom()
        {
            // These are assigned, not added, so each recalculation overwrites both fields with
            // components one and two.
            this.move_speed = GetComponent(1);
            this.density = GetComponent(2);
        }
    }
}
