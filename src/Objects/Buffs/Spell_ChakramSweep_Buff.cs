/*
 * Defines a buff whose source is a Spell; it is built from entry 204 of the master buff list, and
 * each full recalculation reads its duration from component 1 of that data.
 */
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Buffs
{
    class Spell_ChakramSweep_Buff : Buff
    {
        public Spell_ChakramSweep_Buff(Spell source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[204];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
        }
    }
}
