/*
 * Ties this buff to slot 236 of MasterSpellObject.master_buff_list and records the given Updatable
 * as its source, typed as a buff placer, for the Buff base class.
 */
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;
namespace Runers.Objects.Buffs
{
    class Spell_Phoenix_Matriarch_Dinixias_Stars_Buff : Buff
    {
        public Spell_Phoenix_Matriarch_Dinixias_Stars_Buff(Updatable source)            
        {


            buff_data = MasterSpellObject.master_buff_list[236];
            source_type = UpdatableType.Buffplacer;
            this.source = source;            
        }
    }
}
