/*
 * Implements an instant spell that shoves every live potential victim in the current room along
 * the line from the owner toward it. One finalized bullet serves as the hit carrier. Its direction
 * is rewritten for each victim before OnHit, and force is applied only when OnHit reports a hit
 * and the victim is still alive. Component 1 sets the push strength. Components 0 and 2 set the
 * cooldown and global cooldown, each scaled by the owner's own multiplier.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_GlobalCurrent : Spell
    {
        public Spell_GlobalCurrent(Updatable owner, bool setup, int unique_id_override)
            : base(158, owner, setup, unique_id_override)
	    {

	    }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/fatal_attraction");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/global_current");
            
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true))
            {
                float global_current_speed = GetComponent(this, 1);
                // This bullet is not added to the bullets list; it only carries direction and hit
                // data into each victim's OnHit.
                Spell_GlobalCurrent_Bullet bullet = new Spell_GlobalCurrent_Bullet(this, -1, null);
                bullet.FinalizeSetup();
                List<Updatable> victims = screen_source.current_room.GetAllObjects(this.GetPotentialEntityVictimTypes());
                foreach (Updatable u in victims)
                {
                    // Victims already flagged for removal or lacking a body are skipped, since
                    // both positions are needed for the direction.
                    if (!u.remove_me && u.body != null)
                    {
                        bullet.direction = uber_Misc.GetVectorToVector(this.owner.body.Position, u.body.Position);
                        if (u.OnHit(bullet))
                        {
                            // OnHit can flag the victim for removal, so remove_me is checked again
                            // before the force is applied.
                            if (!u.remove_me)
                                u.ApplyForce(bullet.direction, global_current_speed);
                        }
                    }
                }
                this.screen_source.TriggerPEMParticle(this.particle_trail, this.owner.MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(this.owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                return GetCurrentGlobalCooldown();
            }
            return 0;
        }

        public override float GetCurrentCooldown()
        {
            // With no owner the multiplier is 1, so the cooldown is just component 0. With
            // component 10 and an owner multiplier of 0.8, it is 8.
            return GetComponent(this, 0) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }

        public override float GetCurrentGlobalCooldown()
        {
            return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentGlobalCooldown());
        }
    }
}
