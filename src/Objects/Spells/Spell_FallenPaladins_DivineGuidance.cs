/*
 * A spell that sends one homing-style bullet at a chosen object from the room. On a Cat2 shooter
 * the candidates are Enemy objects; on any other shooter they are Player objects. Candidates are
 * sorted nearest first, and the target is taken about 40% of the way down the list, nudged further
 * by a small random amount. Shoot returns 0 without firing when the spell is not ready, there are
 * no candidates, or the cast fizzles; otherwise it returns the global cooldown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    internal class Spell_FallenPaladins_DivineGuidance : Spell
    {
        public Spell_FallenPaladins_DivineGuidance(Updatable owner, bool setup, int unique_id_override) : base(380, owner, setup, unique_id_override)
        {
            
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/wibbly_woo_shoot");
            s_fire_volume = 0.1f;
            s_fire_pitch = 1.0f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/wibbly_woo_explode");
            s_explode_volume = 0.1f;
            s_explode_pitch = 1.0f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/divine_guidance_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/divine_guidance_explode");
        }

        public override float Shoot()
        {
            if (!ready) return 0.0f;
            float APPROXIMATE_TARGET_PERCENTILE = 0.4f;
            UpdatableType type = UpdatableType.Player;
            // Cat2 is the shooter's category for enemies, so an enemy caster picks among enemies.
            if(shooter_category == Category.Cat2)
            {
                type = UpdatableType.Enemy;
            }
            List<Updatable> minions = screen_source.current_room.GetAllObjects(type);
            // Checked before sorting, so the index math below always has at least one entry.
            if(minions.Count == 0 || SpellCastFizzles())
            {
                return 0.0f;
            }
            // Sorts by distance from the owner in ascending order; equal distances compare as 0.
            minions.Sort(delegate(Updatable a, Updatable b)
            {
                if (Vector2.Distance(this.owner.body.Position, a.body.Position) < Vector2.Distance(this.owner.body.Position, b.body.Position))
                {
                    return -1;
                }
                else if (Vector2.Distance(this.owner.body.Position, a.body.Position) > Vector2.Distance(this.owner.body.Position, b.body.Position))
                {
                    return 1;
                }
                return 0;
            });
            // Example with 10 candidates: round(0.4*10)=4, then plus round(RandomFloat(0.4)*10/5),
            // at most about 0.8, so 0 or 1; the target index is 4 or 5.
            int target_index = UberLibrary.uber_Misc.Round(APPROXIMATE_TARGET_PERCENTILE * minions.Count);
            target_index += UberLibrary.uber_Misc.Round(Globals.RandomFloat(APPROXIMATE_TARGET_PERCENTILE) * minions.Count / 5.0f);
            // The clamp keeps small lists in range; with one candidate, index 0 is always chosen.
            target_index = UberLibrary.uber_Misc.ClampInt(target_index, 0, minions.Count - 1);
            Updatable target = minions[target_index];
            // Shot timings are set only once a target exists, after the early returns.
            SetSpellShotTimings();
            Spell_FallenPaladins_DivineGuidance_Bullet temp = new Spell_FallenPaladins_DivineGuidance_Bullet(this, target, -1, null);
            temp.FinalizeSetup();
            bullets.Add(temp);
            return GetCurrentGlobalCooldown();
        }
    }
}
