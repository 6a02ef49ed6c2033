/*
 * Builds a buff from an entry of the shared master buff list and records a bullet as its source.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;



namespace Runers.Objects.Buffs
{
    class Spell_FallenPaladins_Light_Snare_Bullet_Buff : Buff
    {
        public Spell_FallenPaladins_Light_Snare_Bullet_Buff(Updatable source)
        {
            // Entry 257 is read when the buff is constructed, so the master list must be filled by
            // then.
            buff_data = MasterSpellObject.master_buff_list[257];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
