/*
 * Defines a spell that, on a ready cast, rebuilds one buff for the caster and one for enemies.
 * Each buff gets MaximumGuaranteed and a fire damage-over-time particle. Shoot then triggers the
 * shot particle, plays the sound and returns the global cooldown. Setup builds the two buffs only
 * when BuffsNotSetup reports true. It attaches the particle to the first entry of each list only
 * when that list is non-empty.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_Hot_Feet : Spell
    {
        /// <summary>
        /// This value is passed to both buff constructors. A change takes effect at the next Shoot,
        /// which builds the buffs again.
        /// </summary>
        public int MaximumGuaranteed = 3;

        public Spell_Hot_Feet(Updatable owner, bool setup, int unique_id_override)
            : base(294, owner, setup, unique_id_override)
        {
            
        }
        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/hot_feet_shoot");
            this.s_fire_volume = 0.10f;
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/hot_feet_shoot");

            if (BuffsNotSetup())
            {
                // The caster buff and the enemy buff each receive the same MaximumGuaranteed
                // value.
                applies_on_caster.Add(new Spell_Hot_Feet_Caster_Buff(this, MaximumGuaranteed));
                applies_on_enemy.Add(new Spell_Hot_Feet_Buff(this, MaximumGuaranteed));
            }

            if (applies_on_caster.Count > 0)
            {
                applies_on_caster[0].SetParticle(screen_source.RegisterPEMParticle("particles/xml/DoT_fire"));
            }
            if (applies_on_enemy.Count > 0)
            {
                applies_on_enemy[0].SetParticle(screen_source.RegisterPEMParticle("particles/xml/DoT_fire"));
            }
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            // Each cast replaces both lists with fresh buff instances, so nothing from an earlier
            // cast's buffs carries over. The particle is then set again on each new instance.
            applies_on_enemy.Clear();
            applies_on_caster.Clear();
            applies_on_caster.Add(new Spell_Hot_Feet_Caster_Buff(this, MaximumGuaranteed));
            applies_on_caster[0].SetParticle(screen_source.RegisterPEMParticle("particles/xml/DoT_fire"));
            applies_on_enemy.Add(new Spell_Hot_Feet_Buff(this, MaximumGuaranteed));
            applies_on_enemy[0].SetParticle(screen_source.RegisterPEMParticle("particles/xml/DoT_fire"));

            // The shot particle appears at the owner's pixel position.
            screen_source.TriggerPEMParticle(particle_trail,
                owner.MyPositionInPixels);

            // Play our sound!
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }

    }
}
