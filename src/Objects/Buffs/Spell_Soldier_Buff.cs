/*
 * Creates the buff at master buff list index 12 for a Soldier spell. SoldierBuffOnHit is a static
 * handler that casts the incoming source to Enemy and hits it with a freshly built
 * Spell_Soldier_Bullet from the buff's source spell.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.Objects.Spells;
using Krypton.Lights;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;

namespace Runers.Objects.Buffs
{
    class Spell_Soldier_Buff : Buff
    {
        public Spell_Soldier_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[12];
            this.source = source;
        }

        public static void SoldierBuffOnHit(Buff b, Updatable target, ref Updatable source)
        {
            (source as Enemy).OnHit(new Objects.Spells.Spell_Soldier_Bullet((b.source as Objects.Spells.Spell_Soldier), 0, -1, null));
        }
    }
}
