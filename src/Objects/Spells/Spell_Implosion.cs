/*
 * Implements a targeted spell that strikes the enemy under the mouse cursor instead of firing a
 * projectile. Shoot finds an enemy near the cursor and rolls for fizzling, then sets the shot
 * timings. It then builds a finalized bullet only to pass to that enemy's OnHit, and plays a
 * particle and a sound at the enemy. Cooldown uses component 1 and global cooldown component 2,
 * each scaled by the owner's multiplier.
 */
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using UberLibrary;
using FarseerPhysics.Common;
using System.Windows;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Spell_Implosion : Spell
    {
        public Spell_Implosion(Updatable owner, bool setup, int unique_id_override)
            : base(123, owner, setup, unique_id_override)
	    {

	    }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/implosion_shoot");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/implosion_shoot");
        }

        public override float GetCurrentCooldown()
        {
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }

        public override float GetCurrentGlobalCooldown()
        {
            return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentGlobalCooldown());
        }

        public override float Shoot()
        {
            // A spell that is not ready returns 0 before any targeting work is done.
            if (this.ready == false)
            {
                return 0;
            }
            else
            {
                //setup the mouse position and get the entity at that point.
                Vector2 mouse_position = GetMousePositionMeters();
                Updatable a = null;
                // The search looks for enemies only, with 3 as the proximity argument, around the
                // cursor converted to meters.
                a = screen_source.current_room.TargetUpdatable(mouse_position, 3, null, false, UpdatableType.Enemy);
                // Because || short-circuits, the fizzle roll only happens when a target was found.
                // Either failure returns 0 before SetSpellShotTimings runs.
                if (a == null || this.SpellCastFizzles())
                {
                    return 0;
                }
                this.SetSpellShotTimings();

                // The bullet is never added to the bullets list; it exists only to deliver damage
                // through the target's OnHit.
                Spell_Implosion_Bullet b = new Spell_Implosion_Bullet(this, owner.body.Rotation, -1, null);
                b.FinalizeSetup();
                a.OnHit(b);
                screen_source.TriggerPEMParticle(particle_trail, a.MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(a.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                return GetCurrentGlobalCooldown();
            }
        }
    }
}
