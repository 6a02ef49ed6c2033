/*
 * Sweeping beam fixed to its caster. A custom rectangle body reaches out from the owner's position
 * and turns a fixed step each update. A lightning beam of the same length is drawn along it every
 * update. Each hit schedules the victim to forget this bullet shortly afterward, so the beam can
 * hit the same target again as it sweeps. Contacts never produce a physical response.
 */
using System;
using UberLibrary;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_Large_SolarCharge_Bullet : Bullet
    {
        private float rot_speed;

        public Spell_Guardian_Large_SolarCharge_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(262, unique_id_override, source, cast_data)
        {
            body = FarseerPhysics.Factories.BodyFactory.CreateBody(screen_source.World);
            // The rectangle is current_bullet_size long and 1.6 wide, with density 1. Shifting it
            // by half its length puts one end at the body origin, so it extends from the owner
            // along the local x axis.
            FixtureFactory.AttachRectangle(current_bullet_size, 1.6f, 1, new Vector2(current_bullet_size/2, 0), body);
            body.IsStatic = false;

            body.OnCollision += CollisionEvent;

            body.CollisionCategories = Category.Cat11;

            body.UserData = this;

            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);

            // The body rotation is the launch angle minus a quarter turn.
            body.Rotation = direction_radians - (float)(Math.PI/2);

            SetBodyPosition();

            immune_to_forces = true;

            // Just under int.MaxValue, so the time limit never ends the beam in practice.
            duration = 2147000000;

            // 1/70 radian per update, about 0.82°; a full turn takes about 440 updates, so the
            // real speed depends on the update rate.
            rot_speed = 0.014285714f;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // The && means OnHit only runs for objects that pass the victim check.
            if (StandardBulletCollisionVictimCheck(b) && ((Updatable)b.Body.UserData).OnHit(this))
            {
                // The delegate captures b, so it clears the right victim when it runs later.
                ScriptFunction function1 = delegate(RunersTime time, object data) { ((Updatable)b.Body.UserData).RemoveFromRecentlyHitBy(unique_instance_id); };

                // Most victims can be hit again after 0.05; StoneLine stones wait 0.8.
                if (!(((Updatable)b.Body.UserData) is Destructible_Guardian_StoneLine_Stone))
                {
                    Script.CallIn(screen_source, 0.05f, function1);
                }
                else
                {
                    Script.CallIn(screen_source, 0.8f, function1);
                }
            }

            // Returning false from a Farseer OnCollision handler cancels the contact, so the beam
            // passes through everything.
            return false;
        }

        public override void Update(RunersTime time)
        {
            if(spell_source.owner != null && spell_source.owner.body != null && body != null)
            {
                // A new one-shot drawer is added every update, from the owner to the beam tip in
                // the current rotation.
                LightningDrawer lightning = new LightningDrawer(screen_source, true, false);
                lightning.AddBeamCentered(spell_source.owner.body.Position, spell_source.owner.body.Position + uber_Misc.GetDirectionVectorFromRadians(body.Rotation) * current_bullet_size, 10, 0, 30, Color.White, 180, 20);

                screen_source.objects.Add(lightning);

                body.Rotation += rot_speed;

                if (spell_source.owner.body != null)
                {
                    // The body is moved back onto the owner after rotating, so the beam stays
                    // anchored even though it ignores forces.
                    body.Position = spell_source.owner.body.Position;
                }
            }

            base.Update(time);
        }
    }
}
