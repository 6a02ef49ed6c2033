/*
 * Implements a delayed ground spell. Shoot picks an instant-cast position within the spell's cast
 * range and uses a script to schedule three bullets at that spot: large at 0.2 seconds, medium at
 * 1.5 and small at 3.0. All three share one SpellCastData built at cast time, and each joins the
 * bullets list when its step runs. Setup registers three particles drawn under objects.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Bloom : Spell
    {
        public Spell_Shadow_Bloom(Updatable owner, bool setup, int unique_id_override)
            : base(263, owner, setup, unique_id_override)
	    {

	    }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/shadow_bloom_shoot");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/shadow_bloom_1", ParticleDepth.UnderObjects);
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/shadow_bloom_2", ParticleDepth.UnderObjects);
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/shadow_bloom_3", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(false))
            {
                Vector2 position = GetInstantCastPosition(spell_data.cast_range);
                // A zero vector from GetInstantCastPosition is treated as no valid spot and ends
                // the cast with 0.
                if (position == Vector2.Zero) { return 0; }
                // The cast data is built once and captured by all three delegates, so every stage
                // uses the same cast data object.
                SpellCastData cast_data = this.CreateSpellCastData();
                // The delegates capture the position, so later stages land on the first spot even
                // if the owner moves.
                ScriptFunction part1 = delegate(RunersTime timer, Object data)
                {
                    Spell_Shadow_Bloom_Small_Bullet spell = new Spell_Shadow_Bloom_Small_Bullet(this, position, -1, cast_data);
                    spell.FinalizeSetup();
                    bullets.Add(spell);
                };
                ScriptFunction part2 = delegate(RunersTime timer, Object data)
                {
                    Spell_Shadow_Bloom_Medium_Bullet spell = new Spell_Shadow_Bloom_Medium_Bullet(this, position, -1, cast_data);
                    spell.FinalizeSetup();
                    bullets.Add(spell);
                };
                ScriptFunction part3 = delegate(RunersTime timer, Object data)
                {
                    Spell_Shadow_Bloom_Large_Bullet spell = new Spell_Shadow_Bloom_Large_Bullet(this, position, -1, cast_data);
                    spell.FinalizeSetup();
                    bullets.Add(spell);
                };
                Script script = new Script();
                // The stages are added largest first with rising times, so the bloom shrinks over
                // three seconds.
                script.AddFunction(part3, 0.2f);
                script.AddFunction(part2, 1.5f);
                script.AddFunction(part1, 3.0f);
                screen_source.objects.Add(script);
                // The global cooldown is returned right away, before any of the scheduled stages
                // have run.
                return GetCurrentGlobalCooldown();
            }
            return 0;
        }
    }
}
