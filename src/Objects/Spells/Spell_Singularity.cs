/*
 * A targeted spell that places its effect on an Updatable near the mouse instead of firing along
 * the caster's facing. Setup registers the sounds and particles. It adds the initial buff only
 * once and gives the first enemy buff the puddle particle. Shoot picks the target, checks for a
 * fizzle, applies the on-hit buffs, then spawns a bullet bound to the target and plays the effects
 * at the target.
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
using Runers.Objects.Buffs;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Singularity : Spell
    {
        public Spell_Singularity(Updatable owner, bool setup, int unique_id_override)
            : base(199, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/singularity_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/singularity_explode"); 
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/singularity_apply");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/singularity_explode");
            // The puddle particle is drawn under objects.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/singularity_buff", ParticleDepth.UnderObjects);

            // The guard stops a repeated Setup from adding the initial buff again.
            if (BuffsNotSetup())
                applies_on_enemy.Add(new Spell_Singularity_InitialBuff(this));

            // Only the first entry of applies_on_enemy receives the puddle particle.
            if (applies_on_enemy.Count > 0)
                applies_on_enemy[0].SetParticle(particle_placer_puddle);
        }
        public override float Shoot()
        {
            // Only ready is checked here; the cast timing is set later, after a target is found.
            if (!ready)
                return 0;
            //can't automatically cast on player because i'm not allowing spells to target players
            Vector2 target = GetMousePositionMeters();
            // Searches within 3 of the mouse; a non-enemy caster hits enemies, while an enemy caster
            // is limited to destructibles.
            Updatable o = screen_source.current_room.TargetUpdatable(target, 3, null, false, (owner.updatable_type == UpdatableType.Enemy) ? UpdatableType.Destructible : UpdatableType.Enemy);
            // With no target or a fizzle, it returns 0 before SetSpellShotTimings, so the cast is
            // not counted.
            if (o == null || SpellCastFizzles())
                return 0;
            SetSpellShotTimings();

            // The on-hit buffs are applied to the chosen target directly, not through a collision.
            uber_Misc.ApplyBuffs(o,this,Runers.Utilities.Enums.BuffSourceList.AppliesOnHit);
            // The bullet is built around the target object rather than a direction.
            Spell_Singularity_Bullet b = new Spell_Singularity_Bullet(this, o, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            screen_source.TriggerPEMParticle(particle_trail, o.MyPositionInPixels);
            // The sound is positioned at the target body, not the caster.
            screen_source.PlaySEMSoundEffect(o.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        } 
    }
}
