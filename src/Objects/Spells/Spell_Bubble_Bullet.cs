/*
 * Defines a bubble bullet. It spawns at the standard position, ignores forces, and grows its
 * circular fixture by a fixed step each update until it reaches a maximum size. The trail
 * emitter's release scale follows the bubble's size, and its variation is zero while the bubble
 * grows and 10 once it stops. A victim contact calls the victim's OnHit and kills the bullet, and
 * a wall contact kills it without a hit. Damage is component 0 times the cast's damage modifier.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_Bubble_Bullet : Bullet
    {
        //Spell the spell that created this bullet
        //direction the direction, in radians, this object is going
        public Spell_Bubble_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
                : base(64, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            position = body.Position;
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            random_rot = Globals.RandomFloat((float)Math.PI * 2);
            // Growth step and size cap are read once here from components 1 and 2, so each bubble
            // keeps the values it was cast with.
            bubble_grow_speed = GetComponent(spell_source, 1);
            max_bubble_size = GetComponent(spell_source, 2);
            immune_to_forces = true;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        float max_bubble_size;
        /// <summary>
        /// The radius starts at 0.3. The cap is checked before each step is added, so the last step
        /// can overshoot it: with a step of 0.05 and a cap of 0.42, the radius goes 0.3, 0.35,
        /// 0.40, 0.45 and then stops.
        /// </summary>
        float bubble_size = .3f;
        float bubble_grow_speed;
        Vector2 position = Vector2.Zero;
        float random_rot;

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (remove_me == false)
            {
                if (StandardBulletCollisionVictimCheck(b))
                {
                    // direction is aimed from the bullet at the victim before OnHit runs, so the
                    // hit sees the contact line rather than the travel heading.
                    direction = uber_Misc.GetVectorToVector(body.Position, (b.Body.UserData as Updatable).body.Position);
                    (b.Body.UserData as Updatable).OnHit(this);
                    Die(false);
                    return true;
                }

                if (StandardBulletCollisionWallCheck(b, true))
                {
                    Die(false);
                    return true;
                }
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            // The emitter is looked up by the spell's particle id, so every bubble from this spell
            // writes to the same emitter. A radius of 0.3 gives a scale of 16.5. The line runs
            // even after removal is flagged.
            screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseScale.Value = bubble_size * 55;
            if (!remove_me)
            {
                if (bubble_size < max_bubble_size)
                {
                    bubble_size += bubble_grow_speed;
                    ((CircleShape)body.FixtureList[0].Shape).Radius = bubble_size;
                    screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseScale.Variation = 0;
                    body.Position = body.Position;
                }
                else
                {
                    screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseScale.Variation = 10;
                }
            }
            // base.Update runs after the resize, so the base logic sees this frame's size.
            base.Update(time);
        }

    }
}
