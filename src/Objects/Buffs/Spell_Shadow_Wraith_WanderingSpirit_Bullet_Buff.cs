/*
 * The buff carried by Wandering Spirit bullets: it is built from master_buff_list slot 284, with
 * the firing bullet stored as its source.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_Shadow_Wraith_WanderingSpirit_Bullet_Buff : Buff
    {
        public Spell_Shadow_Wraith_WanderingSpirit_Bullet_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[284];

            source_type = Utilities.UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            int rune_index = -1;
            int rune_level = -1;

            // Each recalculation overwrites one randomly picked rune_levels slot with -1, and the
            // -1 first given to rune_index is always replaced before it is used.
            rune_index = Globals.RandomIntBetween(0, 9);

            rune_levels[rune_index] = rune_level;
        }
    }
}
