/*
 * Buff built from entry 8 of the master buff list with the casting spell as its source. Unlike the
 * other spell buffs here, it sets no source_type and adds no recalculation of its own.
 */
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Buffs
{
    class Spell_Cultist_Prevnick_Buff : Buff
    {
        public Spell_Cultist_Prevnick_Buff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[8];
            this.source = source;
        }
    }
}
