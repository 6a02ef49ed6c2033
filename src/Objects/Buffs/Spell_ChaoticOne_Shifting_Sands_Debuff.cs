/*
 * Builds a buff from entry 283 of MasterSpellObject.master_buff_list and records the Updatable
 * that applied it.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework.Media;
using UberLibrary;
using Runers.ScreenSystem;
using Krypton.Lights;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Common;
using FarseerPhysics.Collision.Shapes;

namespace Runers.Objects.Buffs
{
    class Spell_ChaoticOne_Shifting_Sands_Debuff : Buff
    {
        public Spell_ChaoticOne_Shifting_Sands_Debuff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[283];
            // The source type is set to Bullet whatever kind of Updatable is passed in.
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
