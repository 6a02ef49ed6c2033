/*
 * A buff that the poison-cloud bullet applies to what it hits. Its stats come from a shared master
 * table, and it keeps the bullet as its source.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Runers;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Framework;

using FarseerPhysics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Buffs
{
    class Spell_AirBoss1_PoisonCloud_Buff : Buff
    {
        public Spell_AirBoss1_PoisonCloud_Buff(Updatable source)
            :base()
        {
            // Index 318 picks this buff's entry in the shared master list.
            buff_data = MasterSpellObject.master_buff_list[318];

            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
