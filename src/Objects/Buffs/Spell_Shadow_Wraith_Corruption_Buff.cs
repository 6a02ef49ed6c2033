/*
 * Buff caused by a bullet: its constructor takes its settings from slot 276 of the shared master
 * buff list and stores the given source with a bullet source type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using FarseerPhysics.SamplesFramework;

using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Enemies;

namespace Runers.Objects.Buffs
{
    class Spell_Shadow_Wraith_Corruption_Buff : Buff
    {
        public Spell_Shadow_Wraith_Corruption_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[276];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
