/*
 * A spell-sourced buff that carries only the data of entry 224 in the master buff list. It
 * overrides no recalculation, so all its values come from that entry and the base class.
 */
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Spell_ParticleSpray_Buff : Buff
    {
        public Spell_ParticleSpray_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[224];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }        
    }
}
