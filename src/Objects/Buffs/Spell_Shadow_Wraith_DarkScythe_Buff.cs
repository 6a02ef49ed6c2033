/*
 * Builds a buff whose settings come from one entry of the shared master buff table and whose
 * source is the given object, recorded as a bullet.
 */
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs
{
    class Spell_Shadow_Wraith_DarkScythe_Buff : Buff
    {
        public Spell_Shadow_Wraith_DarkScythe_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Enums.MasterBuffList.ShadowWraithDarkScytheBuff];

            this.source_type = UpdatableType.Bullet;

            this.source = source;
        }
    }
}
