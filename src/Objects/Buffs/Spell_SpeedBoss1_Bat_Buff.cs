using System.Linq;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

// Custom base type for data loading from XML DO NOT REMOVE!!!!!
namespace Runers.Objects.Buffs
{
    /// <summary>
    /// Buff data is looked up from the master list, so this type only binds the source.
    /// </summary>
    class Spell_SpeedBoss1_Bat_Buff : Buff
    {
        public Spell_SpeedBoss1_Bat_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[278];

            // Marks the buff as coming from an enemy for any source checks.
            this.source_type = UpdatableType.Enemy;
            this.source = source;
        }
    }
}
