/*
 * A buff with no behavior of its own: the constructor takes its data from a fixed entry of the
 * shared master buff list and records the placer that created it as its source.
 */
using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.Framework;
using UberLibrary;
using Runers.ScreenSystem;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using FarseerPhysics;
using Microsoft.Xna.Framework;
namespace Runers.Objects.Buffs
{
    class Spell_AirBoss2_FreezingRain_SlowBuff : Buff
    {
        public Spell_AirBoss2_FreezingRain_SlowBuff(Updatable source)
            :base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[329];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
