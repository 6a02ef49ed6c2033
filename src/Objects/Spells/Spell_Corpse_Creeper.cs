/*
 * Summons two zombies for a player caster, one on each side of the caster. Setup registers the
 * cast sound and two particle effects. Shoot checks readiness, then takes each zombie through the
 * same steps: load content, position, add to the player's summons, finalize, activate, and add to
 * the screen objects.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Corpse_Creeper : Spell
    {
        public Spell_Corpse_Creeper(Updatable owner, bool setup, int unique_id_override) : base(17, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/mini_meteor_explosion");
        }

        /// <summary>
        /// Returns 0 when the spell is not ready; otherwise it returns the global cooldown after
        /// both zombies are spawned.
        /// </summary>
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            Summon_Zombie summon = new Summon_Zombie(screen_source, owner as Player, -1);
            Summon_Zombie summon2 = new Summon_Zombie(screen_source, owner as Player, -1);

            summon.LoadContent();
            summon2.LoadContent();

            // Each zombie is placed 0.3 units to one side of the caster on the X axis. This
            // happens after LoadContent and before FinalizeSetup and Activate.
            summon.body.Position = new Vector2(owner.body.Position.X + 0.3f, owner.body.Position.Y);
            summon2.body.Position = new Vector2(owner.body.Position.X - 0.3f, owner.body.Position.Y);

            (owner as Player).summons.Add(summon);
            (owner as Player).summons.Add(summon2);

            summon.FinalizeSetup();
            summon2.FinalizeSetup();

            summon.Activate();
            summon2.Activate();

            screen_source.objects.Add(summon);
            screen_source.objects.Add(summon2);

            return GetCurrentGlobalCooldown();
        }
    }
}
