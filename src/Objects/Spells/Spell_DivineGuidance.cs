/*
 * Fires a guided bullet at a target chosen semi-randomly from the opposing side, with the choice
 * shifted by an accuracy value. Shoot gathers the candidates and returns 0 if there are none or
 * the cast fizzles. Otherwise it sorts the candidates by distance from the owner, draws a random
 * index, adds an offset based on accuracy, clamps the result, sets the shot timings and spawns the
 * bullet. The cooldown is component 1 times the owner's damage output.
 */
using System;
using System.Linq;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_DivineGuidance : Spell
    {
        #region basics

        public Spell_DivineGuidance(Updatable owner, bool setup, int unique_id_override)
            : base(118, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region spell_init
        public override void Setup()
        {
            base.Setup();
            ///Sound Effects
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/divine_guidance_shoot");
            s_fire_volume = 0.2f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/divine_guidance_explode");
            s_explode_volume = 0.18f;

            ///Particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/divine_guidance_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/divine_guidance_explode");
        }

        #endregion

        #region spell_behavior

        public override float Shoot()
        {
            // Readiness is checked first. Because of short-circuiting, SpellCastFizzles is only
            // consulted when the list is not empty.
            if (!ready) return 0;
            float accuracy = GetComponent(this, 0);
            // A caster in Cat2 targets enemies and any other caster targets players.
            UpdatableType type_to_look = (shooter_category == Category.Cat2 ? UpdatableType.Enemy : UpdatableType.Player);
            var updatables = screen_source.current_room.GetAllObjects(new UpdatableType[] { type_to_look });
            
            if (updatables.Count == 0 || SpellCastFizzles()) return 0;
            // The sort is by ascending distance, so index 0 is the nearest candidate and the last
            // index is the farthest.
            updatables.Sort(delegate(Updatable a, Updatable b)
            {
                if (Vector2.Distance(owner.body.Position, a.body.Position) < Vector2.Distance(owner.body.Position, b.body.Position)) return -1;
                if (Vector2.Distance(owner.body.Position, a.body.Position) > Vector2.Distance(owner.body.Position, b.body.Position)) return 1;
                return 0;
            });
            int index = Globals.RandomInt(updatables.Count);
            // Example with 10 candidates: RandomInt gives 3, and RandomFloat(accuracy) gives 2.1,
            // so 2.1 * 10 / 5 = 4.2 rounds to 4, making the index 7.
            index += uber_Misc.Round((Globals.RandomFloat(accuracy) * updatables.Count) / 5);
            // Clamping keeps the index within 0 to Count - 1 whatever the random draws produce.
            index = uber_Misc.ClampInt(index, 0, updatables.Count - 1);
            Updatable new_target = updatables[index];
            // Shot timings are set only after a target is known, so casts that fail earlier do not
            // set them.
            SetSpellShotTimings();
            Spell_DivineGuidance_Bullet bullet = new Spell_DivineGuidance_Bullet(this, new_target, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // With no owner the factor falls back to 1.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentDamageOutput());
        }

        #endregion

        #region tweens

        #endregion
    }
}
