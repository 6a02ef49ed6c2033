/*
 * Holds two boss bullets and a bubble spell. The splash bullet is a standard Cat3 bullet that
 * lasts 1.2 times its base duration. The droplet plays its fire sound on creation; on hitting a
 * victim or wall, it hits and pushes everything within radius 3 and then dies. The bubble spell
 * registers its sounds and trail, and each Shoot launches one bubble bullet along the owner's
 * rotation.
 */
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

using UberLibrary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using Krypton.Lights;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.DebugViews;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_Splash_Bullet : Bullet
    {
        public Spell_GlobuleBoss_Splash_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(252, unique_id_override, source, cast_data) 
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();

            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;

            // This is applied after the base constructor has set duration, so a base of 1.0
            // becomes 1.2.
            duration *= 1.2f;
        }
    }

    class Spell_GlobuleBoss_Droplet_Bullet : Bullet
    {
        float base_radius;

        public Spell_GlobuleBoss_Droplet_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(251, unique_id_override, source, cast_data) 
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();

            SetDirectionRotationStandard(direction_radians);
            // The sound plays once per droplet as it spawns, limited by the spell's fire cooldown.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
            base_radius = 3f;
        }

        public override void Die(bool expired)
        {
            if (remove_me)
                return;

            // Only a hit shows the explosion, with the particle scaled by base_radius (3); an
            // expired droplet is just removed.
            if (!expired)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, base_radius);
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, 0);
            }

            remove_me = true;
            CleanBody();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            bool torf = false;

            if (StandardBulletCollisionVictimCheck(b) || StandardBulletCollisionWallCheck(b, false))
                torf = true;


            if (torf)
            {
                // The body may already be gone after an earlier contact, and the area hit needs
                // its position.
                if (body != null)
                    uber_Misc.AOEHit(screen_source, this, body.Position, base_radius, PerformAOE, GetPotentialAllVictimTypes());

                // Die sets remove_me, so its guard keeps a later contact from replaying the
                // explosion.
                Die(false);
            }

            return torf;
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            // The push works as for the crystal shard: the direction times five times density,
            // applied only if OnHit left the target in play.
            target.OnHit(this);

            if (!target.remove_me && target.body != null)
            {
                Vector2 direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                target.body.ApplyLinearImpulse(direction * (current_density * 5), body.Position);
            }
        }
    }

    class Spell_GlobuleBoss_Bubble : Spell
    {
        public Spell_GlobuleBoss_Bubble(Updatable owner, bool setup, int unique_id_override)
            : base(362, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/bubble_shoot");
            s_fire_volume = 0.5f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/bubble_explode");
            s_explode_volume = 0.5f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/bubble_trail", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // Returns 0 without firing when the spell is not ready; otherwise the global cooldown
            // is returned.
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            Spell_GlobuleBoss_Bubble_Bullet b = new Spell_GlobuleBoss_Bubble_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup runs before the bubble is added to bullets.
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }
    }
}
