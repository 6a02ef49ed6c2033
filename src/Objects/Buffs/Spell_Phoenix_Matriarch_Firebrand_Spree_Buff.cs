using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// May NOT work for any buff that does not end before target dies.
    /// ie: Dot does not end until hits target more, or a degen.
    /// </summary>
    class Spell_Phoenix_Matriarch_Firebrand_Spree_Buff : Buff
    {
        /// <summary>
        /// Buff stats come from the shared master list entry, and the source is recorded as a
        /// bullet.
        /// </summary>
        public Spell_Phoenix_Matriarch_Firebrand_Spree_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.PhoenixMatriarchFirebrandSpreeBuff];

            source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }
}
