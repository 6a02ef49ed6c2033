/*
 * A bullet-sourced buff on a fixed master buff list entry. Recalculation overwrites its move speed
 * with component 1, so the speed effect follows that data value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Taze_Buff : Buff
    {
        public Spell_Taze_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[209];

            this.source_type = UpdatableType.Bullet;

            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.move_speed = this.GetComponent(1);
        }
    }
}
