/*
 * Implements FleetingFortune as a bouncing bullet with a buff placer riding along with it. The
 * bullet starts in a random direction with fixed rotation and keeps only wall contacts. It is also
 * given a minimum push so it never slows to a crawl. The placer is static and does not move on its
 * own; each update it copies the bullet's position and spawns a puddle particle. It dies as soon
 * as the bullet is removed or loses its body.
 */
using System;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;
using Runers.Utilities;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using FarseerPhysics.Factories;

using TimeSpan = System.TimeSpan;
using FarseerPhysics.Common;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
	class Spell_FleetingFortune_Bullet : Bullet 
	{
        public Spell_FleetingFortune_Bullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(226, unique_id_override, source, cast_data)
        {
            // The body is created before it is positioned, because SetBodyPosition and the random
            // heading both act on it.
            CreateStandardBody(Category.Cat3);

            // A restitution of 0.5 makes the bullet rebound off walls at a reduced speed.
            body.Restitution = .5f;
            body.FixedRotation = true;

            SetBodyPosition();
            SetDirectionRotationStandard(Globals.RandomFloat(MathHelper.TwoPi));

            apply_force_when_finalized = true;

            // The bullet itself is passed as the guide. The placer goes into the screen's objects,
            // not the spell's bullets, so it updates on its own and tracks the bullet.
            Spell_FleetingFortune_Buff_Placer buffplacer = new Spell_FleetingFortune_Buff_Placer(spell_source, this, -1, spell_cast_data);
            buffplacer.FinalizeSetup();
            screen_source.objects.Add(buffplacer);
        }

        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_speed;
        }

        /// <summary>
        /// Farseer drops any contact whose handler returns false. Because of that, the bullet
        /// passes through everything except what the wall check accepts, and bounces off those
        /// walls.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionWallCheck(b, true))
            {
                return true; 
            }

            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                Vector2 temp = body.LinearVelocity;

                if (temp.Length() > 0)
                {
                    // Example: with a base speed of 10, any speed below about 1.85 gets a push of
                    // 0.5 along the current velocity. A bullet at rest gets no push, because the
                    // outer check needs a nonzero velocity.
                    if (body.LinearVelocity.Length() < base_bullet_speed / 5.4)
                    {
                        ApplyForce(body.LinearVelocity, base_bullet_speed / 20f);
                    }
                }
            }
        }
	}

	class Spell_FleetingFortune_Buff_Placer : BuffPlacer 
    {
        /// <summary>
        /// The bullet this placer follows. Once it is gone, the placer kills itself.
        /// </summary>
        Spell_FleetingFortune_Bullet guide;

        public Spell_FleetingFortune_Buff_Placer(Spell spell_source, Spell_FleetingFortune_Bullet guide, int unique_id_override, SpellCastData cast_data) 
            : base(51, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Buffs.Spell_FleetingFortune_Buff(this));

            body.Position = guide.body.Position;
            // The body is static, so it moves only through the position copy done in Update.
            body.IsStatic = true;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            
            this.guide = guide;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if(!remove_me)
            {
                // The placer follows the guide only while the guide is alive and still has a body.
                // Otherwise the placer removes itself.
                if(guide != null && !guide.remove_me && guide.body != null)
                {
                    body.Position = guide.body.Position;
                }
                else
                {
                    Die();
                }

                // The body is checked again because Die may have been called just above in this
                // update.
                if (body != null)
                {
                    screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
                }
            }
        }
	}
}
