/*
 * Buff caused by a bullet: its constructor reads its settings from slot 251 of the shared master
 * buff list and records the given source, tagged as a bullet-type source.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;

using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.Objects.Enemies;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Buffs
{
    class Spell_Guardian_ElectrifiedEarthBall_Buff : Buff
    {
        public Spell_Guardian_ElectrifiedEarthBall_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[251];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
