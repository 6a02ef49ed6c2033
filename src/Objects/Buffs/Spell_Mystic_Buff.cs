using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.Objects;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics;
using Krypton.Lights;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// Applied to the caster of a Mystic spell; its stats come from the shared master buff table
    /// entry 264.
    /// </summary>
    class Spell_Mystic_Buff : Buff
    {
        public Spell_Mystic_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[264];
            // Marked as spell-sourced, so source holds the Spell that created it.
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
