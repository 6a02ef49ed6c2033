/*
 * A buff that bullets apply, filling its damage-over-time value from a spell component.
 */
namespace Runers.Objects.Buffs
{
    class Spell_Arctic_Creatures_Bullet_Buff:Buff
    {

        /*
        * 2 = dot_damage
        */
        public Spell_Arctic_Creatures_Bullet_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ArcticCreaturesBuff];
            source_type = Utilities.UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Component index 2 is dot_damage, as the list in the class comment says, and it is
            // read again on every full recalculation.
            dot_damage = GetComponent(2);
        }
    }
}
