/*
 * Enemy spell that fires a ring of 16 bullets at once. After the readiness check, bullet i leaves
 * at i * 360 / 16 degrees, so the bullets are 22.5 degrees apart; for example, i = 4 goes at 90
 * degrees. All bullets share one SpellCastData, the fire sound plays once with no cooldown, and
 * the global cooldown is returned.
 */
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_SlowDevils : Spell
    {
        public Spell_SlowDevils(Updatable owner, bool setup, int unique_id_override) : base(508, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "remote_devils_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "remote_devils_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/" + "xml/" + "remote_devils_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/" + "xml/" + "remote_devils_explode");
        }

        public override float Shoot()
        {
            // When the spell is not ready, nothing is fired and 0 is returned.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0.00f;
            }

            int num_count = 16;
            SpellCastData scd = CreateSpellCastData();
            for (int i = 0; i < num_count; ++i)
            {
                Spell_SlowDevils_Bullet b = new Spell_SlowDevils_Bullet(this, MathHelper.ToRadians(i*(360.0f/(float)num_count)), -1, scd);
                b.FinalizeSetup();
                bullets.Add(b);
            }

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);

            return this.GetCurrentGlobalCooldown();
        }
    }
}
