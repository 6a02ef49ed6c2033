/*
 * Player-only summon spell. Shoot copies a non-boss enemy near the mouse, switches the copy to the
 * player's side and tracks it. Update ends each copy when its lifetime runs out. Three
 * index-aligned lists hold each summon, its spawn time and its lifetime, and both methods rely on
 * that alignment. Lifetime comes from component 0, damage from component 2 and cooldown from
 * component 1.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_SelenasIllusion : Spell
    {
        /// <summary>
        /// The same index in all three lists describes one summon; any add or removal must touch
        /// all three lists.
        /// </summary>
        private List<Updatable> local_summons;
        private List<TimeSpan> summon_times;
        private List<float> summon_durations;

        public Spell_SelenasIllusion(Updatable owner, bool setup, int unique_id_override)
            : base(275, owner, setup, unique_id_override)
        {
            local_summons = new List<Updatable>();
            summon_times = new List<TimeSpan>();
            summon_durations = new List<float>();
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/selenas_illusion");
            s_fire_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/selenas_illusion_shoot");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/selenas_illusion");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Removing at i and then decrementing i keeps the loop from skipping the element that
            // shifts down.
            for (int i = 0; i < local_summons.Count; i++)
            {
                // Die is called on expiry; the entry is dropped from the lists only when remove_me
                // reads true.
                if (UberLibrary.uber_Misc.has_time_expired(summon_durations[i], summon_times[i], time))
                {
                    local_summons[i].Die();
                }
                if (!local_summons[i].remove_me)
                {
                    screen_source.TriggerPEMParticle(particle_trail2, local_summons[i].MyPositionInPixels);
                }
                else
                {
                    summon_times.RemoveAt(i);
                    summon_durations.RemoveAt(i);
                    local_summons.RemoveAt(i);
                    i--;
                }
            }
        }

        public override float Shoot()
        {
            if (!ready || owner.updatable_type != UpdatableType.Player)
            {
                return 0;
            }
            Vector2 mouse_position = GetMousePositionMeters();
            // Looks for an Enemy-type target within 3 units of the mouse position; other types are
            // ignored.
            Updatable target = screen_source.current_room.TargetUpdatable(mouse_position, 3, null, false, new UpdatableType[] { UpdatableType.Enemy });

            // A missing target, a boss or a fizzle returns 0 before SetSpellShotTimings runs.
            if (target == null || (target as Enemy).is_boss ||
                SpellCastFizzles())
            {
                return 0;
            }

            SetSpellShotTimings();
            // Spawns a new instance of the same enemy kind, keyed by the target's
            // unique_object_id; the target itself stays where it is.
            Enemy new_summon = EnemyPackLibrary.SpawnSpecificEnemy(target.unique_object_id, screen_source, -1);
            new_summon.LoadContent();
            // Midpoint of caster and target, e.g. (0,0) and (4,2) give (2,1).
            new_summon.body.Position = (owner.body.Position + target.body.Position) / 2;
            // Behaviors, spell shooter category, body category and updatable_type are all switched
            // to the player side so the copy fights for the player.
            foreach (Behavior bah in new_summon.bm.behaviors)
            {
                bah.new_target_override_affiliation = UpdatableType.Player;
            }
            foreach (BehaviorSpellOptions bso in new_summon.bm.spells)
            {
                bso.spell.shooter_category = FarseerPhysics.Dynamics.Category.Cat2;
            }
            new_summon.body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat2;
            new_summon.updatable_type = UpdatableType.Player;
            // FinalizeSetup sees half the target's base damage; after it, base_damage_output is
            // replaced by component 2.
            new_summon.base_damage_output = (target as Enemy).base_damage_output * .5f;
            new_summon.FinalizeSetup();
            new_summon.awarded_xp = true;
            new_summon.base_damage_output = GetComponent(this, 2);

            // Added to the screen, to the player summon list and to the local lists, whose time
            // and lifetime entries drive expiry in Update.
            screen_source.objects.Add(new_summon);
            screen_source.player_summons.Add(new_summon);
            local_summons.Add(new_summon);
            summon_times.Add(screen_source.time.gameTime);
            summon_durations.Add(GetComponent(this, 0));

            screen_source.TriggerPEMParticle(particle_trail, new_summon.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(new_summon.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        } 
    }
}
