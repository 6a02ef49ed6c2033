/*
 * A bullet-sourced debuff on a fixed master buff list entry. Its duration is not a constant: it is
 * taken from component 0 each time the buff is recalculated, so it follows that data value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Shifting_Sands_Debuff : Buff
    {
        public Spell_Shifting_Sands_Debuff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[262];

            this.source_type = UpdatableType.Bullet;

            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.buff_duration = this.GetComponent(0);
        }
    }
}
