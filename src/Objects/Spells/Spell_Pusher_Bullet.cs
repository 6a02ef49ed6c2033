/*
 * Defines a projectile that shoves what it hits. On contact with a valid victim it calls OnHit,
 * and if that returns true it pushes the victim's body along the bullet's direction, scaled by the
 * bullet's density. On a wall it dies. Size and density come from the source spell's components
 * scaled by cast data. Each update first turns the trail emitter to match the body's rotation.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using UberLibrary;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using Math = System.Math;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Objects.Spells;



namespace Runers.Objects.Spells
{
    class Spell_Pusher_Bullet : Bullet
    {
        public Spell_Pusher_Bullet(
            Spell source,
            float direction_radians,
            int unique_id_override,
            SpellCastData cast_data
        ) : base(
            20,
            unique_id_override,
            source,
            cast_data
        )
        {
            // The body uses collision category Cat11.
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);

            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

        }

        public override float GetCurrentBulletSize()
        {
            // Size is component 0 of the source spell times the cast data's bullet size. For
            // example, 0.5 × 2 gives 1.0.
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }

        public override float GetCurrentBulletDensity()
        {
            // Density is component 1 times the cast data's bullet density. It feeds the push
            // strength in CollisionEvent through current_density.
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_density;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // The victim check runs before the wall check, so a fixture that passes both is
            // treated as a victim and the bullet survives.
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable u = (Updatable)b.Body.UserData;
                if (u.OnHit(this))
                    b.Body.ApplyForce(Vector2.Multiply(direction, current_density * 250f));

                // A victim contact returns false and a wall contact returns true. Any other
                // contact also returns false.
                return false;
            }

            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }

            return false;
        }

        public override void Update(RunersTime time)
        {
            // The first emitter of the trail effect is cast to a cone and pointed along
            // body.Rotation before the base update, so it emits in the bullet's current heading.
            ConeEmitter e = ((List<Emitter>)(screen_source.GetPEMEmitter(spell_source.particle_trail)))[0] as ConeEmitter;
            e.Direction = body.Rotation;
            base.Update(time);
        }
    }
}
