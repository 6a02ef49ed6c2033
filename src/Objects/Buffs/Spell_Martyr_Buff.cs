/*
 * A buff that keeps the cast data of a Martyr spell. Its on-hit handler turns that data into the
 * spell's triggered bullets. Clone rebuilds the buff with the same source and cast data, then
 * calls Copy to fill in the shared fields.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Objects.Spells;
using Runers.Utilities;


namespace Runers.Objects.Buffs
{
    class Spell_Martyr_Buff:Buff
    {
        SpellCastData cast_data;

        public Spell_Martyr_Buff(Updatable source, SpellCastData cast_data)
        {
            buff_data = MasterSpellObject.master_buff_list[7];
            this.source = source;
            this.cast_data = cast_data;
        }
        public override Buff Clone()
        {
            Spell_Martyr_Buff b = new Spell_Martyr_Buff(source, cast_data);
            Copy(b);
            return b;
        }

        /// <summary>
        /// Both casts throw InvalidCastException unless b is a Spell_Martyr_Buff whose source is a
        /// Spell_Martyr. The target and source parameters are not read.
        /// </summary>
        public static void MartyrBuffOnHit(Buff b, Updatable target, ref Updatable source)
        {
            Spell_Martyr s = (Spell_Martyr)b.source;
            Spell_Martyr_Buff sb = (Spell_Martyr_Buff)b;
            s.shoot_triggered_bullets(sb.cast_data);
        }
    }
}
