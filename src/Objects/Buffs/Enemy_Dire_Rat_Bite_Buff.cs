/*
 * A buff that an enemy places, built from entry 234 of the master buff list and tagged with that
 * enemy as its enemy-type source.
 */
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Enemy_Dire_Rat_Bite_Buff : Buff
    {
        public Enemy_Dire_Rat_Bite_Buff(Enemy source)
        {
            buff_data = MasterSpellObject.master_buff_list[234];
            source_type = UpdatableType.Enemy;
            this.source = source;
        }
    }
    
}
