/*
 * Defines the buff that wraith slumber puts on its owner: it keeps the casting spell and that
 * cast's data. When removed, it hands the data back to the spell to start the wake-up volleys.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Spell_Shadow_Wraith_WraithSlumber_Buff : Buff
    {
        SpellCastData cast_data;

        public Spell_Shadow_Wraith_WraithSlumber_Buff(Updatable source, SpellCastData cast_data)
        {
            // Shared settings come from the master buff list; only the source and cast data are
            // per instance.
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ShadowWraithWraithSlumberBuff];
            this.source_type = UpdatableType.Spell;
            this.source = source;
            this.cast_data = cast_data;
        }

        public override Buff Clone()
        {
            Spell_Shadow_Wraith_WraithSlumber_Buff clone = new Spell_Shadow_Wraith_WraithSlumber_Buff(source, cast_data);
            Copy(clone);
            return clone;
        }

        /// <summary>
        /// Casts both the source and the buff to the wraith slumber types, so it only works for
        /// buffs built by that spell; any other buff throws an invalid cast exception.
        /// </summary>
        public static void CallbackRemoved(Buff b)
        {
            ((Spell_Shadow_Wraith_WraithSlumber)b.source).TriggerWakeUpShoot(((Spell_Shadow_Wraith_WraithSlumber_Buff)b).cast_data);
        }
    }
}
