/*
 * Defines a bullet-sourced buff from master buff list entry 156.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Utilities;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Will_of_the_Silent_Bullet_Buff : Buff
    {
        public Spell_Will_of_the_Silent_Bullet_Buff(Updatable source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[156];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        /// <summary>
        /// The duration is not fixed when the buff is built; each full recalculation overwrites
        /// buff_duration with component 1, so a change to that component takes effect at the next
        /// recalculation.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
        }
    }
}
