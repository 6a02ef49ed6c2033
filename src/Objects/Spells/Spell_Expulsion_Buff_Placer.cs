/*
 * Expulsion placer that stays at its set body position each update and pushes away each entity it
 * touches. The push strength is spell component 1. It stops after a number of targets equal to
 * component 2, rounded by uber_Misc.Round. Two parallel lists remember who was hit and when, so
 * the same entity is not pushed again until one second has passed. The placer dies once its hit
 * count is spent, or when the owner or the owner's body is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Contacts;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;

using UberLibrary;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Expulsion_Buff_Placer : BuffPlacer
    {
        private int total_targets_hit = 0;

        /// <summary>
        /// list of enemies that has been hit, and the time-stamp for it
        /// will not hit the same enemy twice for a limited time window.
        /// </summary>
        private List<Updatable> recently_hit;
        /// <summary>
        /// recently_times is index-aligned with recently_hit: each timestamp sits at the same index
        /// as its entity, and the two are added and removed together.
        /// </summary>
        private List<TimeSpan> recently_times;

        private float force;
        private int max_hits;

        public Spell_Expulsion_Buff_Placer
            (
            Spell spell_source,
            int unique_id_override,
            SpellCastData cast_data
            )
            : base(
            (int)Utilities.Enums.MasterBuffPlacerList.ExpulsionBuffPlacer,
            spell_source,
            spell_source.screen_source,
            unique_id_override,
            cast_data
            )
        {
            recently_hit = new List<Updatable>();
            recently_times = new List<TimeSpan>();

            // EntityContact is installed as the contact handler, so touches from the base placer
            // come through it.
            this.entity_contact_function = EntityContact;
            SetBodyPosition();

            force = GetComponent(spell_source, 1);
            max_hits = uber_Misc.Round(GetComponent(spell_source, 2));

            this.screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // This check runs before anything else in the update. Die is followed by an immediate
            // return, so a finished placer skips the repositioning and pruning below.
            if (total_targets_hit >= max_hits || this.spell_source.owner == null || this.spell_source.owner.body == null)
            {
                Die(); return;
            }
            if (!remove_me && this.body != null)
            {
                SetBodyPosition();
                this.screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
            }

            // Entries older than one second leave both lists at the same index, and i-- re-checks
            // the element that shifts into slot i. Example: an entity hit at 2.0 s can be pushed
            // again at the first update after 3.0 s. total_targets_hit never falls, so that repeat
            // still counts toward max_hits.
            for (int i = 0; i < recently_hit.Count; i++)
            {
                if (uber_Misc.has_time_expired(1.0f, this.recently_times[i], time))
                {
                    recently_times.RemoveAt(i);
                    recently_hit.RemoveAt(i--);
                }
            }
        }

        private void EntityContact(Updatable u)
        {
            if (!u.remove_me)
            {
                // This is re-checked here because several contacts can arrive before the next
                // Update ends the placer.
                if (total_targets_hit < max_hits)
                {
                    if (!recently_hit.Contains(u))
                    {
                        recently_hit.Add(u);
                        recently_times.Add(this.screen_source.time.gameTime);
                        ++total_targets_hit;

                        // apply stuff on enemy here
                        u.ApplyForce(uber_Misc.GetVectorToVector(this.body.Position, u.body.Position), force);
                        // The push goes from the placer toward the target. The sound and particle
                        // use the spell's explode slots and play at the target, not at the placer.
                        this.screen_source.PlaySEMSoundEffect(u.body.Position, this.spell_source.s_explode, this.spell_source.s_explode_volume, this.spell_source.s_explode_cooldown);
                        this.screen_source.TriggerPEMParticle(this.spell_source.particle_explosion, u.MyPositionInPixels);
                    }
                }
            }
        }
    }
}
