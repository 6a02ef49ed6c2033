/*
 * A placeholder spell with a settable base cooldown. Shooting it starts that cooldown without
 * creating anything.
 */
namespace Runers.Objects.Spells
{
    class Spell_Dummy : Spell
    {
        public Spell_Dummy(Updatable owner, bool setup = false, int unique_id_override = -1)
            : base(332, owner, setup, unique_id_override)
        {

        }

        public void SetCooldown(float amount)
        {
            base_cooldown = amount;
        }

        public override float Shoot()
        {
            // With a cooldown of zero or less, Shoot does nothing and the spell stays ready.
            if (base_cooldown > 0)
            {
                fire_time = screen_source.time.gameTime;
                current_cooldown = GetCurrentCooldown();
                ready = false;
            }
            // Always returns 0, so it never starts a global cooldown.
            return 0;
        }
    }
}
