using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Krypton;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// Defines a buff dictating the time effects will be delayed when Chaos Slumber is shot.
    /// </summary>
    class Spell_ChaosSlumber_Buff : Buff
    {
        #region Fields        
        /// <summary>
        /// Cast data captured when the buff is created and handed back to the spell when the buff
        /// is removed, so one-time cast factors reach the delayed shot.
        /// </summary>
        SpellCastData spell_cast_data;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructs a new Chaos Slumber buff.
        /// </summary>
        /// <param name="source">The source of the buff.</param>
        /// <param name="cast_data">Cast data for the spell, used to transfer one-time factors to the cast.</param>
        public Spell_ChaosSlumber_Buff(Updatable source, SpellCastData cast_data)
        {
            // Buff definition is looked up by index in the master buff list; the index must match
            // the Chaos Slumber entry there.
            buff_data = MasterSpellObject.master_buff_list[165];
            source_type = Runers.Utilities.UpdatableType.Spell;
            this.source = source;
            
            spell_cast_data = cast_data;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Creates a duplicate of this object.
        /// </summary>
        /// <returns></returns>
        public override Buff Clone()
        {
            // The clone is built with the same source and cast data, so a copied buff still
            // triggers the same delayed shot.
            Spell_ChaosSlumber_Buff c = new Spell_ChaosSlumber_Buff(source, spell_cast_data);
            Copy(c);
            return c;
        }

        /// <summary>
        /// Provides any custom total recalculate requirements.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            // Component 2 sets the damage input and component 1 sets how long the buff lasts,
            // which is the delay before the wake-up shot.
            damage_input = GetComponent(2);
            buff_duration = GetComponent(1);
        }

        /// <summary>
        /// Callback function whenever the buff is removed. Invokes the delayed cast portion of the spell.
        /// </summary>
        /// <param name="b">The buff being removed.</param>
        public static void CallbackRemoved(Buff b)
        {
            (b.source as Spell_ChaosSlumber).TriggerWakeUpShoot((b as Spell_ChaosSlumber_Buff).spell_cast_data);
        }
        #endregion
    }
}
