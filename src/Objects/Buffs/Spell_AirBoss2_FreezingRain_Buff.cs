/*
 * Defines the buff that freezing-rain cloud placers attach on contact; the constructor loads entry
 * 328 of the master buff list and records the passed placer as its source.
 */
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;

namespace Runers.Objects.Buffs
{
    class Spell_AirBoss2_FreezingRain_Buff : Buff
    {
        public Spell_AirBoss2_FreezingRain_Buff(Updatable source) : base() { buff_data = MasterSpellObject.master_buff_list[328]; this.source_type = UpdatableType.Buffplacer; this.source = source; }
    }
}
