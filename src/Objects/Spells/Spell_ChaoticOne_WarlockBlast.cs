/*
 * Spell 400: Setup registers two sounds and two particle effects. Shoot picks a target from every
 * object in the current room that is on the opposing side. It sorts them by distance from the
 * owner, then picks one entry by random index. It passes that target to a homing-style bullet
 * constructor, finalizes the bullet and returns the current global cooldown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_WarlockBlast : Spell
    {
        public Spell_ChaoticOne_WarlockBlast(Updatable owner, bool setup, int unique_id_override)
            : base(400, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/wibbly_woo_shoot");
            s_fire_volume = 0.1f;
            s_fire_pitch = 1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/wibbly_woo_explode");
            s_explode_volume = 0.1f;
            s_explode_pitch = 1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/entropyboss1/chaotic_warlockblast");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/entropyboss1/chaotic_warlockblast_explode");
        }
        public override float Shoot()
        {
            // Unlike the other spells here, readiness is checked directly instead of through
            // CheckReadyAndApplybuffs. A missing owner body also returns 0, because the sort below
            // reads owner.body.Position.
            if (!ready || owner.body == null)
                return 0;

            // Shooters in Cat2 (the player's side) target enemies. Every other category targets
            // the player.
            UpdatableType ut = shooter_category == FarseerPhysics.Dynamics.Category.Cat2 ? UpdatableType.Enemy : UpdatableType.Player;
            List<Updatable> options = screen_source.current_room.GetAllObjects(ut);
            // An empty room for the chosen side returns 0 before timings are set.
            if (options.Count == 0)
                return 0;
            
            // The comparator orders candidates from nearest to farthest by distance between body
            // positions. Equal distances compare as 0.
            options.Sort(delegate(Updatable a, Updatable b)
            {
                if (Vector2.Distance(owner.body.Position, a.body.Position) < Vector2.Distance(owner.body.Position, b.body.Position))
                    return -1;
                if (Vector2.Distance(owner.body.Position, a.body.Position) > Vector2.Distance(owner.body.Position, b.body.Position))
                    return 1;
                return 0;
            });
            // Any index from the list can be chosen, so the nearest candidate isn't preferred.
            int to_go_to_index = Globals.RandomInt(options.Count);
            Updatable go_to_this = options[to_go_to_index];

            // Shot timings are set only once a target exists.
            SetSpellShotTimings();

            Spell_ChaoticOne_WarlockBlast_Bullet bullet = new Spell_ChaoticOne_WarlockBlast_Bullet(this, go_to_this, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
