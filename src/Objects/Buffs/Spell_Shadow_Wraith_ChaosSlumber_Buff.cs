/*
 * A buff built from entry 269 of the master buff list that keeps the SpellCastData of the cast
 * that created it. Clone rebuilds it from the same source and cast data before Copy runs on the
 * new buff. The static removal callback casts the source to the chaos slumber spell and passes
 * that cast data to its wake-up shot.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Shadow_Wraith_ChaosSlumber_Buff: Buff
    {
        SpellCastData spell_cast_data;

        public Spell_Shadow_Wraith_ChaosSlumber_Buff(Updatable source, SpellCastData cast_data)
        {
            buff_data = Objects.MasterSpellObject.master_buff_list[269];
            
            source_type = UpdatableType.Spell;
            this.source = source;

            spell_cast_data = cast_data;
        }

         public override Buff Clone()
        {
            Spell_Shadow_Wraith_ChaosSlumber_Buff buff = new Spell_Shadow_Wraith_ChaosSlumber_Buff(source,spell_cast_data);
            Copy(buff);

            return buff;
        }

         /// <summary>
         /// This wakes up the mage upon loss of the slumber buff
         /// </summary>
         public static void CallbackRemoved(Buff b)
         {
             (b.source as Spells.Spell_Shadow_Wraith_ChaosSlumber).TriggerWakeUpShoot((b as Spell_Shadow_Wraith_ChaosSlumber_Buff).spell_cast_data);
         }
    }
}
