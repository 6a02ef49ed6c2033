/*
 * Spell 262 fires no projectile: each ready cast applies its on-hit buffs to every living victim
 * in the current room, then plays its sound and particle at the owner.
 */
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using static Runers.Utilities.Enums;

namespace Runers.Objects.Spells
{
    class Spell_Lullaby : Spell
    {
        #region variables
        #endregion variables

        #region setup
        public Spell_Lullaby(Updatable owner, bool setup, int unique_id_override)
            : base(262, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/lullaby");
            s_fire_volume = 0.4f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/lullaby");

            // The Lullaby buff is added only when BuffsNotSetup reports true, and it goes to
            // applies_on_enemy, while Shoot applies the AppliesOnHit list.
            if (BuffsNotSetup())
                applies_on_enemy.Add(new Buffs.Spell_Lullaby_Buff(this));
        }
        #endregion setup
        #region update
        #endregion update

        public override float Shoot()
        {
            // Unlike the bullet spells, this passes false to the readiness check.
            if (!CheckReadyAndApplybuffs(false))
                return 0.0f;

            List<Updatable> victims = screen_source.current_room.GetAllObjects(GetPotentialEntityVictimTypes());
            foreach(Updatable u in victims)
            {
                // Victims already marked for removal or lacking a body are skipped.
                if (!u.remove_me && u.body != null)
                    uber_Misc.ApplyBuffs(u, this, BuffSourceList.AppliesOnHit);
            }
            
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
            return GetCurrentGlobalCooldown();
        }
    }
}
