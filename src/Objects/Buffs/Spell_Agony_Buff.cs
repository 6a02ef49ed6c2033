/*
 * Agony effect from a bullet source. On each full recalculation it sets fizzle_chance and
 * buff_duration from GetComponent indices 1 and 2.
 */
using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Contacts;

using UberLibrary;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Agony_Buff : Buff
    {
        public Spell_Agony_Buff(Updatable source)
        {
            // The master entry is used directly, not deep-copied as the vampire buff does.
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.AgonyBuff];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            fizzle_chance = GetComponent(1);
            buff_duration = GetComponent(2);
        }
    }
}
