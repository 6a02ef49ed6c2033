/*
 * Trait spell fired by the Arcane Guardian buff. It spawns one bullet heading at 120 degrees with
 * no readiness check and returns 0, so it sets no cooldown.
 */
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Trait_Arcane_Guardian_Spell : Spell
    {
        public Trait_Arcane_Guardian_Spell(Updatable owner, bool setup, int unique_id_override)
            : base(430, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "race_shade_explode");
            s_explode_volume = 0.04f;

            particle_trail = screen_source.RegisterPEMParticle("particles/" + "xml/" + "shade_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/" + "xml/" + "shade_explode");
        }

        public float Shoot(float damage)
        {
            Trait_Arcane_Guardian_Spell_Bullet b = new Trait_Arcane_Guardian_Spell_Bullet(this, MathHelper.ToRadians(120), -1, null);
            b.FinalizeSetup();
            // Both damage fields are written after FinalizeSetup, so the trait's level damage
            // replaces whatever setup assigned.
            b.base_damage = damage;
            b.damage = damage;
            bullets.Add(b);
            return 0.00f;
        }

        public override float Shoot()
        {
            // Without a damage argument, the bullet keeps the damage that setup gives it.
            Trait_Arcane_Guardian_Spell_Bullet b = new Trait_Arcane_Guardian_Spell_Bullet(this, MathHelper.ToRadians(120), -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            return 0.00f;
        }
    }

}
