/*
 * Defines a buff tied to the spell that created it, with data from a fixed master buff list entry.
 */
using System.Collections.Concurrent;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Spell_MagicMissile_Bullet_Buff : Buff
    {
        public Spell_MagicMissile_Bullet_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[19];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
        public override void TotalRecalculateCustom()
        {
            // Each full recalculation copies the first component value into the cooldown, so a
            // changed component only takes effect after the next recalculation.
            cooldown = GetComponent(0);
        }
    }
}
