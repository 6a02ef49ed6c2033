/*
 * Defines a buff that takes its data from a fixed master buff list entry, keeps the object that
 * placed it as its source, and tags that source as a buff placer.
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
    class Spell_Bard_Buff : Buff
    {
        public Spell_Bard_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[3];
            this.source = source;
            source_type = UpdatableType.Buffplacer;
           
        }
    }
}
