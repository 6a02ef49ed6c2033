/*
 * A dash bullet that carries its caster along. Each Update adds small lightning around the bullet,
 * moves the owner's body onto it, stuns the owner for 0.05 seconds, and ends the dash when the
 * target point is reached or passed. A wall contact also ends it. Any non-expired Die hits every
 * victim within the radius, draws 20 beams inside that circle, and resets the owner's motion. A
 * missing body or owner makes the bullet expire without the burst.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using Runers.ScreenSystem;
using Runers.Utilities;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ElectronShift_Bullet : Bullet
    {
        Vector2 start_point;
        Vector2 end_point;
        /// <summary>
        /// Burst radius before scaling: a player's burst is multiplied by visual_scale, so 1.5
        /// gives 6, while a non-player keeps 4.
        /// </summary>
        float radius = 4f;

        /// <summary>
        /// The bullet aims from the spawn point toward target and stops on reaching or passing it;
        /// start_point is used to tell when the target has been passed.
        /// </summary>
        public Spell_ElectronShift_Bullet(Spell source, Vector2 target, int unique_id_override, SpellCastData cast_data)
            : base(184, unique_id_override, source, cast_data)
        {
            // Cat11 is one of the two categories the voidling's SeparationEvent treats as bullets.
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(body.Position, target)));

            apply_force_when_finalized = true;

            // Taken after SetBodyPosition, so start_point is the actual spawn point used by the
            // pass-through test in Update.
            start_point = body.Position;
            end_point = target;
            
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override void FinalizeSetup()
        {
            base.FinalizeSetup();
            
            // Set only after base.FinalizeSetup, which runs with apply_force_when_finalized on, so
            // the flag is still off during that call.
            immune_to_forces = true;
        }

        public override float GetCurrentBulletSpeed()
        {
            // For example, component 2 of 50 with bullet_speed 3 gives 150. That is cut to 100 for
            // a non-player caster and kept at 150 for the player.
            if (spell_source.owner.updatable_type != UpdatableType.Player)
                return Math.Min(GetComponent(spell_source, 2) * spell_cast_data.bullet_speed, 100);
            return GetComponent(spell_source, 2) * spell_cast_data.bullet_speed;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        
        /// <summary>
        /// Returning false from a Farseer collision handler disables the contact, so the bullet is
        /// never physically blocked. Only the wall check ends the dash.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionWallCheck(b, false))
                Die(false);

            return false;
        }

        public override void Die(bool expired)
        {
            // Die can be reached from both CollisionEvent and Update, and this guard keeps the
            // burst and owner reset from running twice.
            if (remove_me)
                return;

            if (!expired)
            {
                end_point = body.Position;
                
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);

                // Each target in the area takes this bullet's hit, so the damage comes from
                // GetCurrentBulletDamage.
                uber_Misc.AOEFunction aoe_delegate = delegate(Updatable source, Updatable target)
                {
                    target.OnHit(this);
                };

                float current_radius = radius * (spell_source.owner.updatable_type != UpdatableType.Player ? 1 : visual_scale);
                uber_Misc.AOEHit(screen_source, this, body.Position, current_radius, aoe_delegate, GetPotentialAllVictimTypes());

                LightningDrawer ld = new LightningDrawer(screen_source, true, true);
                // Both ends of every beam are random points on the burst circle, so the 20 beams
                // are random chords across the blast area.
                for (int i = 0; i < 20; i++)
                    ld.AddBeam(uber_Misc.RandomPointOnCircle(body.Position, current_radius), uber_Misc.RandomPointOnCircle(body.Position, current_radius), 4, 3, 1, Color.White, 160, 6);
                screen_source.objects.Add(ld);
            }

            // Clears the velocity and forces the owner built up while being dragged, so the owner
            // stops dead where the dash ended.
            if (spell_source.owner != null && spell_source.owner.body != null)
                spell_source.owner.body.ResetDynamics();

            base.Die(expired);
        }

        public override void Update(RunersTime time)
        {
            if (body != null && spell_source.owner != null)
            {
                LightningDrawer ld = new LightningDrawer(screen_source, true, false);
                ld.AddBeam(uber_Misc.RandomPointOnCircle(body.Position, 0.4f), uber_Misc.RandomPointOnCircle(body.Position, 0.4f), 4, 3, 1, Color.White, 255, 30);
                ld.AddBeam(uber_Misc.RandomPointOnCircle(body.Position, 0.4f), uber_Misc.RandomPointOnCircle(body.Position, 0.4f), 4, 3, 1, Color.White, 255, 30);
                screen_source.objects.Add(ld);

                // The owner is moved onto the bullet every step rather than being pulled by
                // physics, so owner and bullet stay together.
                spell_source.owner.body.Position = body.Position;

                // A new 0.05 s stun with empty BuffData is added every step, keeping the owner
                // stunned for the whole dash.
                spell_source.owner.buffs.Add(new Buff() { buff_duration = 0.05f, status_effects = Buff.BuffStatus.Stun, buff_data = new BuffData() });

                // The 0.6 tolerance, or having passed the target along the dash line, ends the dash
                // even when one step is longer than the tolerance.
                if (Vector2.Distance(body.Position, end_point) < 0.6f
                    || Vector2.Dot(end_point - start_point, end_point - body.Position) < 0)
                    Die(false);
            }
            else
                Die(true);

            // Runs after the position, stun and end checks, including on a step where Die was just
            // called.
            base.Update(time);
        }
    }
}
