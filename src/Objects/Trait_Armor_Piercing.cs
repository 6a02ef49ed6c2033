/*
 * Trait that on critical strikes applies a buff to the target. The buff's damage input grows with
 * the trait level. The parameterless Apply and Unapply do nothing, so the effect comes only from
 * the two-argument Apply.
 */
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Trait_Armor_Piercing : Trait
    {
        public Trait_Armor_Piercing(Updatable host) : base(host, MasterTraitList.ArmorPiercing) { }

        public override string GetEffectString(int effect_level)
        {
            // For example, effect level 3 reads 30%.
            return "Critical Strikes reduce your targets defense by " + (effect_level * 10) + "% for 5 seconds.";
        }

        public override void Apply() { }

        public void Apply(bool crit, Enemy target)
        {
            if (crit)
            {
                Buffs.Trait_Precise_Movements_Buff buff = new Buffs.Trait_Precise_Movements_Buff(host as Player);
                // Deep-copied, so raising damage_input changes this buff alone and not the data
                // the constructor assigned.
                buff.buff_data = buff.buff_data.DeepCopy();
                // For example, level 1 adds nothing and level 3 adds 0.2.
                buff.buff_data.damage_input += 0.1f * (level - 1);
                UberLibrary.uber_Misc.ApplyBuffSimple(target, buff);
                buff.source_string = "Player's " + runers_trait.title;
            }

        }

        public override void Unapply() { }
    }
}
