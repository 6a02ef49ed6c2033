/*
 * Buff applied by a spell, built from entry 26 of the master buff list. Each full recalculation
 * sets its damage output from component 0 and its duration from component 1.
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
    class Spell_Burning_Heart_Buff : Buff
    {
        public Spell_Burning_Heart_Buff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[26];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.damage_output = GetComponent(0);
            this.buff_duration = GetComponent(1);
        }
    }
}
