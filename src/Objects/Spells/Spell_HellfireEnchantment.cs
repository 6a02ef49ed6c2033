/*
 * Implements Hellfire Enchantment, which marks an enemy near the cursor instead of firing a
 * projectile. When it marks a target, it attaches an on-death spell to it, carrying damage and
 * size captured at cast time. It makes sure the enemy's death will cast that spell. It also adds a
 * long-lasting particle buff to show the mark. A target that already has a matching on-death spell
 * cannot be marked twice.
 */
using System;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;
using Runers.Utilities;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using FarseerPhysics.Factories;

using TimeSpan = System.TimeSpan;
using FarseerPhysics.Common;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_HellfireEnchantment : Spell
    {
        public Spell_HellfireEnchantment(Updatable owner, bool setup, int unique_id_override)
            : base(283, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/hellfire_enchantment_cast");
            s_fire_volume = .1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/hellfire_enchantment_cast");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/hellfire_enchantment_buff");
        }

        /// <summary>
        /// Matches an on-death spell with object id 282. Targets that already carry one are
        /// skipped, so the mark never stacks.
        /// </summary>
        static Predicate<Spell> mark_hellball_wisp = sp => sp.unique_object_id == 282;


        public override float Shoot()
        {
            // Only readiness is checked here. Until SetSpellShotTimings runs, a cast with no valid
            // target or a fizzle returns 0 and leaves the spell's timings untouched.
            if (!ready)
                return 0;

            Vector2 target_position = GetMousePositionMeters();

            // Looks for a target within 3 of the cursor. An enemy owner targets players and
            // everyone else targets enemies, and destructibles count either way.
            Hittable enemy = screen_source.current_room.TargetUpdatable(target_position, 3f, null, false, owner.updatable_type == UpdatableType.Enemy ? UpdatableType.Player : UpdatableType.Enemy, UpdatableType.Destructible) as Hittable;

            // The null check runs first, and the fizzle roll runs last, so the roll only happens
            // for a target that could be marked.
            if (enemy == null || enemy.on_death_spells.Exists(mark_hellball_wisp) || SpellCastFizzles())
                return 0;

            SetSpellShotTimings();

            Spell_HellfireEnchantmentVictim victim_death_spell = new Spell_HellfireEnchantmentVictim(owner, true, -1);
            victim_death_spell.source = enemy;
            victim_death_spell.spell_cast_data = CreateSpellCastData();
            // Damage comes from component 0 and size from component 1. Both are fixed at cast time
            // and do not track later changes to the spell.
            victim_death_spell.base_damage_modifier = GetComponent(this, 0);
            victim_death_spell.bullet_size = GetComponent(this, 1);

            enemy.on_death_spells.Add(victim_death_spell);

            // A death behaviour that is already set is kept; only DoNothing is replaced, so the
            // death can trigger the attached spell.
            if(enemy.death_function == Hittable.DeathFunction.DoNothing)
            {
                enemy.death_function = Hittable.DeathFunction.CastOnSelfPosition;
            }

            Buff doombuff = new Buff();
            doombuff.buff_data = new BuffData();
            doombuff.SetParticle(particle_trail);
            // A duration of 1e8 keeps the mark visible for the enemy's lifetime in practice.
            doombuff.buff_duration = 1e8f;

            enemy.buffs.Add(doombuff);

            screen_source.PlaySEMSoundEffect(enemy.body.Position, s_fire, s_fire_volume);
            screen_source.TriggerPEMParticle(particle_explosion, enemy.MyPositionInPixels);

            return GetCurrentGlobalCooldown();
        }

        //only affected by cooldown reduction
        public override float GetCurrentCooldown()
        {
            // Component 2 scaled by the owner's factor, or by 1 when there is no owner.
            return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
