/*
 * Defines a buff taken from master buff list entry 89 and tagged as coming from a buff placer;
 * apart from that data it adds nothing to the base Buff.
 */
using Microsoft.Xna.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_SpeedBoss1_BlazingDash_Buff : Buff
    {
        public Spell_SpeedBoss1_BlazingDash_Buff(Updatable source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[89];
            this.source = source;
            this.source_type = UpdatableType.Buffplacer;
        }
    }
}
