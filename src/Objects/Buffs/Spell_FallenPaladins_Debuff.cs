/*
 * Links buff definition 260 from the master buff list to a debuff whose source is recorded as a
 * pickup.
 */
namespace Runers.Objects.Buffs
{
    class Spell_FallenPaladins_Debuff : Buff
    {
        public Spell_FallenPaladins_Debuff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[260];
            this.source_type = Runers.Utilities.UpdatableType.Pickup;
            this.source = source;
        }
    }
}
