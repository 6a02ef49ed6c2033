/*
 * The Obsidian Cloud buff: its settings come from master_buff_list slot 271, and it is tagged as
 * coming from a buff placer, which is kept as its source.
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
    class Spell_Shadow_Wraith_ObsidianCloud_Buff : Buff
    {
        public Spell_Shadow_Wraith_ObsidianCloud_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[271];

            source_type = Utilities.UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
