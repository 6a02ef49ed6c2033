/*
 * Buff whose source is recorded as a buff placer rather than a spell or bullet, built from entry
 * 153 of the master buff list. Recalculation only refreshes its damage-over-time damage from
 * component 0. No duration is set in this class.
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
    class Spell_TheGrudgeSnake_Buff : Buff
    {
        public Spell_TheGrudgeSnake_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[153];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.dot_damage = GetComponent(0);
        }
    }
}
