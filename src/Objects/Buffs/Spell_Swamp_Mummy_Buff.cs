/*
 * Buff built from entry 5 of the master buff list, with the casting spell as its source. It sets
 * no source_type and no custom recalculation.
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
    class Spell_Swamp_Mummy_Buff : Buff
    {
        public Spell_Swamp_Mummy_Buff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[5];
            this.source = source;
        }
    }
}
