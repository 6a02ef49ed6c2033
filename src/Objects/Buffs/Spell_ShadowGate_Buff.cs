/*
 * Defines the ShadowGate buff. It reads its data from the master buff list and records the bullet
 * that applied it as its source.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Runers.Utilities;
using ProjectMercury;
using Runers.Objects;

using Microsoft.Xna.Framework;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

namespace Runers.Objects.Buffs
{
    class Spell_ShadowGate_Buff : Buff
    {
        public Spell_ShadowGate_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ShadowGateBuff];
            source_type = UpdatableType.Bullet;

            this.source = source;
        }
    }
}
