/*
 * Bullet-sourced buff built from entry 98 of the master buff list. Each full recalculation copies
 * component 1 into buff_duration. It changes no other stat in this class, and components 0 and 2
 * are not read.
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
    class Spell_Wild_Forecast_Earth_Bullet_Buff : Buff
    {
        public Spell_Wild_Forecast_Earth_Bullet_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[98];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
        }
    }
}
