/*
 * A bullet-sourced buff on a fixed master buff list entry. Its duration is not a constant: it is
 * set from component 1 during recalculation, so it follows that data value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Singularity_Buff : Buff
    {
        public Spell_Singularity_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[134];

            this.source_type = UpdatableType.Bullet;

            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.buff_duration = this.GetComponent(1);
        }
    }
}
