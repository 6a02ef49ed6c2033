/*
 * A projectile spell whose cooldown scales with the owner's cooldown. Setup registers its sounds
 * and particles and, once, adds a buff to the caster-applied buffs. Shoot fires a single bullet
 * along the owner's rotation.
 */
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Krypton.Lights;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Soul_Steal : Spell
    {
        public Spell_Soul_Steal(Updatable owner, bool setup, int unique_id_override)
            : base(125, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/soul_steal_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/soul_steal_explode");
            s_explode_volume = 0.2f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/soul_steal_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/soul_steal_explode");

            // The caster buff is added only when buffs are not yet set up.
            if (BuffsNotSetup())
                applies_on_caster.Add(new Spell_Soul_Steal_Bullet_Buff(this));
        }
        public override float GetCurrentCooldown()
        {
            // Cooldown is component 1 times the owner's cooldown, or times 1 with no owner. For
            // example, 3 × 0.5 gives 1.5.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
        public override float Shoot()
        {
            // Unlike the other spells here, this passes false to the ready check.
            if (!CheckReadyAndApplybuffs(false))
                return 0;

            Spell_Soul_Steal_Bullet b = new Spell_Soul_Steal_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            // Returns the global cooldown only after the bullet is added.
            return GetCurrentGlobalCooldown();
        }
    }
}
