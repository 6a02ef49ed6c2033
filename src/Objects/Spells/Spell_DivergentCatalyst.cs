/*
 * Defines a spell that fires sets of four bullets at 10 and 30 degrees to either side of the
 * owner's facing. It keeps each set in its own list and drives every bullet's Update itself. A set
 * catalyzes only while it still holds all four bullets and each one has a hit_time whose
 * catalyze_time has not yet passed. When that happens, every bullet's damage is multiplied, it
 * runs its area effect and it dies. A bullet whose catalyze_time runs out first is killed as
 * expired. After losing its owner, the spell removes itself once its last set is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_DivergentCatalyst : Spell
    {
        public Spell_DivergentCatalyst(Updatable owner, bool setup, int unique_id_override)
                : base(226, owner, setup, unique_id_override)
        {
            bullet_sets = new List<List<Bullet>>();
        }

        // Setup references stuff from XNA, so it has to be called after LoadContent
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/divergent_catalyst_shoot");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/divergent_catalyst_catalyze");
            s_explode_volume = .05f;
            s_explode_cooldown = 1;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/divergent_catalyst_trail");
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/divergent_catalyst_catalyze");

        }

        /// <summary>
        /// Each inner list is one cast's set of bullets; the sets are removed once they are empty.
        /// </summary>
        List<List<Bullet>> bullet_sets;

        public override void Update(RunersTime time)
        {
            // The spell becomes ready again once current_cooldown has passed since fire_time.
            if (!ready && uber_Misc.has_time_expired(current_cooldown, fire_time, time))
                ready = true;

            for (int i = 0; i < bullet_sets.Count; i++)
            {
                if (bullet_sets[i].Count == 0)
                {
                    bullet_sets.RemoveAt(i);
                    // Steps back after RemoveAt so the set that slid into slot i is not skipped.
                    i--;
                    continue;
                }

                // Only a complete set of four can catalyze. Any bullet already removed rules the
                // set out for good.
                bool trigger_catalyze = bullet_sets[i].Count == 4;

                for (int e = 0; e < bullet_sets[i].Count; e++)
                {
                    // A zero hit_time means the bullet has not hit yet. Once it has hit and
                    // catalyze_time has passed since then, it dies as expired, and the set cannot
                    // catalyze this frame.
                    if ((bullet_sets[i][e] as Spell_DivergentCatalyst_Bullet).hit_time != TimeSpan.Zero &&
                        uber_Misc.has_time_expired((bullet_sets[i][e] as Spell_DivergentCatalyst_Bullet).catalyze_time, 
                        (bullet_sets[i][e] as Spell_DivergentCatalyst_Bullet).hit_time, time))
                    {
                        bullet_sets[i][e].Die(true);
                        trigger_catalyze = false;
                    }

                    // One bullet that has not hit yet is enough to hold back the whole set.
                    if ((bullet_sets[i][e] as Spell_DivergentCatalyst_Bullet).hit_time == TimeSpan.Zero)
                    {
                        trigger_catalyze = false;
                    }

                    if (bullet_sets[i][e].remove_me)
                    {
                        bullet_sets[i].RemoveAt(e);
                        e--;
                        continue;
                    }
                    // Surviving bullets get their per-frame update here, from the spell.
                    bullet_sets[i][e].Update(time);
                }
                if (trigger_catalyze)
                {
                    foreach (Bullet b in bullet_sets[i])
                    {
                        screen_source.PlaySEMSoundEffect(b.body.Position, s_explode, s_explode_volume, s_explode_cooldown);
                        // Damage is boosted before DoAoE runs, so the area effect uses the
                        // multiplied value.
                        b.damage *= (b as Spell_DivergentCatalyst_Bullet).damage_multiplier;
                        (b as Spell_DivergentCatalyst_Bullet).DoAoE();
                        b.Die(true);
                    }
                }
            }

            // Keeps the spell alive after its owner is gone until all of its bullets have
            // finished.
            if (owner == null && bullet_sets.Count == 0)
                remove_me = true;
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            // The four bullets of a set share this one unique id.
            int id = RoomController.NextBulletUniqueID(); // this represents a group of bullets

            List<Bullet> new_set = new List<Bullet>();

            // With the owner facing 0 radians, the four shots leave at -10, -30, +10 and +30
            // degrees. All of them get null cast data.
            Spell_DivergentCatalyst_Bullet b = new Spell_DivergentCatalyst_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(10),id,null);
            b.FinalizeSetup();
            new_set.Add(b);

            b = new Spell_DivergentCatalyst_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(30), id, null);
            b.FinalizeSetup();
            new_set.Add(b);

            b = new Spell_DivergentCatalyst_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(10), id, null);
            b.FinalizeSetup();
            new_set.Add(b);

            b = new Spell_DivergentCatalyst_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(30), id, null);
            b.FinalizeSetup();
            new_set.Add(b);

            bullet_sets.Add(new_set);

            // A successful cast returns the global cooldown; a failed readiness check returns 0.
            return GetCurrentGlobalCooldown();
        }
    }
}
