using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// A spell that fires nothing. Enemies give it a cast callback, or drive its cooldown with
    /// SetCooldown, to time their own moves through the behavior manager.
    /// </summary>
    class Spell_Dummy : Spell
    {
        public Spell_Dummy(Updatable owner, bool setup = false, int unique_id_override = -1)
            : base((int)Enums.MasterSpellList.Dummy, owner, setup, unique_id_override)
        {
        }

        /// <summary>
        /// Starts a cooldown of seconds from now.
        /// </summary>
        public void SetCooldown(float seconds)
        {
            ready = false;
            fire_time = screen_source.time.gameTime;
            current_cooldown = seconds;
        }
    }
}
