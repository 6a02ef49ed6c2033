/*
 * Defines a buff applied by a spell: its constructor loads the buff's settings from the shared
 * master buff list entry for the mage fist class buff and remembers the spell that applied it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    using ST = System.TimeSpan;

    /// <summary>
    /// SPELL ONLY
    /// </summary>
    class Spell_Mage_Fist_Buff : Buff
    {
        public Spell_Mage_Fist_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ClassMageFistBuff];
            this.source = source;
        }
    }
}
