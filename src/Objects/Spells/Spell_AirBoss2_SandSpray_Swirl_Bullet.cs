/*
 * Spinning shape that stays on the casting spell's owner and carries the swirl buff to what it
 * touches. The constructor builds a custom polygon body, queues the buff in applies_on_hit and
 * picks a random spin direction. Update moves the body onto the owner and turns it.
 * PostPhysicsUpdate then lines the trail emitters up with the new rotation and with visual_scale.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using UberLibrary;

using Runers.ScreenSystem;
using Krypton;
using Krypton.Lights;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;

using ProjectMercury.Emitters;

using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_SandSpray_Swirl_Bullet : Bullet
    {
        private float size = 1.0f;
        private float size_multiplier = 1.0f;

        private int direction_multiplier = 1;

        public Spell_AirBoss2_SandSpray_Swirl_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) :
            base(349, unique_id_override, spell_source, cast_data)
        {
            applies_on_hit.Add(new Spell_AirBoss2_SandSpray_Swirl_Buff(this));

            size = current_bullet_size;
            size_multiplier = visual_scale;
            // This is a trapezoid with a one-unit base along the x axis at the body origin and a
            // top edge two-thirds of size wide at y = -size. With size 1.5, the top runs from -0.5
            // to 0.5 at y -1.5.
            Vertices shape = new Vertices(new Vector2[] { 
                new Vector2(-0.5f, 0.0f), 
                new Vector2(-size * (1.0f / 3.0f), -size), 
                new Vector2(size * (1.0f / 3.0f), -size), 
                new Vector2(0.5f, 0.0f) 
            });
            body = FarseerPhysics.Factories.BodyFactory.CreatePolygon(screen_source.World, shape, 1);
            body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;
            body.OnCollision += CollisionEvent;
            body.UserData = this;

            SetBodyPosition();
            // Adds a quarter turn to the aim; PostPhysicsUpdate subtracts the same quarter turn
            // when pointing the cone emitter.
            SetDirectionRotationStandard(direction_radians + (float)(Math.PI / 2.0f));

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // The spin stays 1 when RandomInt(2) returns 0 and becomes -1 otherwise.
            direction_multiplier *= (Globals.RandomInt(2) == 0 ? 1 : -1);
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Victims that pass the standard check get OnHit unless their body is Cat9. Returning
            // false keeps the shape passing through everything.
            if (this.StandardBulletCollisionVictimCheck(b))
            {
                if (b.Body.CollisionCategories != FarseerPhysics.Dynamics.Category.Cat9)
                {
                    (b.Body.UserData as Updatable).OnHit(this);
                }
            }

            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                if (spell_source.owner != null && spell_source.owner.body != null)
                {
                    // Snaps onto the owner every update. If the owner or its body is gone, the
                    // shape stays where it was but keeps spinning.
                    body.Position = spell_source.owner.body.Position;
                }
                // At 0.04 rad per update, a full turn takes about 157 updates.
                body.Rotation += 0.04f * direction_multiplier;
            }
        }

        /// <summary>
        /// Emitter 0 is used as a polygon emitter and emitter 1 as a cone emitter. Release speed
        /// scales with visual_scale, so scale 2 gives 1200 ± 800.
        /// </summary>
        public override void PostPhysicsUpdate(RunersTime time)
        {
            (((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0] as PolygonEmitter).Rotation = body.Rotation;
            (((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0] as PolygonEmitter).Scale = size_multiplier;

            (((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[1] as ConeEmitter).Direction = body.Rotation - (float)(Math.PI / 2.0f);
            (((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[1] as ConeEmitter).ReleaseSpeed = new ProjectMercury.VariableFloat() { Value = 600.0f * size_multiplier, Variation = 400.0f * size_multiplier };

            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);

            base.PostPhysicsUpdate(time);
        }
    }
}
