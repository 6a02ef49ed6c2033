/*
 * Builds the buff that the guardian's bouncing boulder applies: its data is entry 254 of the
 * master buff list, and the bullet that caused it is stored as its source.
 */
using UberLibrary;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Guardian_BouncingBoulder_Buff : Buff
    {
        public Spell_Guardian_BouncingBoulder_Buff(Updatable source)
            : base() 
        {
            this.buff_data = MasterSpellObject.master_buff_list[254];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
