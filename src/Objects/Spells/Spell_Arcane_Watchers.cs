/*
 * A spell that, once ready, plays its fire sound and launches three watcher bullets spaced evenly
 * around a circle. It then returns the global cooldown. Setup registers the sounds and particles
 * those bullets use.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Arcane_Watchers : Spell
    {
        public Spell_Arcane_Watchers(Updatable owner, bool setup, int unique_id_override)
            : base(239, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/arcane_watchers_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/arcane_watchers_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/arcane_watchers_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/arcane_watchers_explode");

        }

        public override float Shoot()
        {
            // Returns 0 without firing when the spell is not ready.
            if (!CheckReadyAndApplybuffs(true)) { return 0; }
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            // The angles are 120 × i degrees, so the three bullets leave at 0°, 120° and 240°,
            // whatever way the owner is facing.
            for (int i = 0; i < 3; i++)
            {
                Spell_Arcane_Watchers_Bullet newB = new Spell_Arcane_Watchers_Bullet(this, MathHelper.ToRadians(120 * i), -1, null);

                newB.FinalizeSetup();
                bullets.Add(newB);
            }


            return GetCurrentGlobalCooldown();
        }
    }
}
