/*
 * Defines a spell-sourced buff built from entry 171 of the master buff list; each full
 * recalculation sets crit_damage_input from component 0 and the duration from component 1, so both
 * follow the buff data.
 */
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary; 

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Buffs
{
    class Spell_CloakOfShadows_Buff : Buff
    {
        public Spell_CloakOfShadows_Buff(Updatable source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[171];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            crit_damage_input = GetComponent(0);
            buff_duration = GetComponent(1);
        }
    }
}
