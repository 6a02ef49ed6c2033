/*
 * Defines a buff that takes its data from entry 307 of the master buff list, records the given
 * source as a buff placer, and carries a damage multiplier that starts at 1.
 */
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Steamworks;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Molten_Spike_Buff : Buff
    {
        public float damage_multiplier = 1.0f;
        public Spell_Molten_Spike_Buff(Updatable source): base()
        {
            buff_data = MasterSpellObject.master_buff_list[307];
            source_type = Utilities.UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
