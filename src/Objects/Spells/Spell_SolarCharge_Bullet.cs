/*
 * Defines a sweeping bullet that stays pinned to the casting spell owner's position and turns
 * around them. It hits every victim it touches without stopping. Its body is a thin rectangle that
 * reaches current_bullet_size out from the body origin. On each update it draws a lightning beam
 * from the owner along the body's rotation, advances that rotation by a fixed step, and re-centres
 * the body on the owner.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using UberLibrary;
using Runers;
using Runers.Utilities;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_SolarCharge_Bullet : Bullet
    {
        float rot_speed;

        public Spell_SolarCharge_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(171, unique_id_override, source, cast_data)
        {
            body = BodyFactory.CreateBody(screen_source.World);
            // The rectangle is current_bullet_size long and 1.6 thick with density 1. It is offset
            // by half its length, so it spans from the body origin out to current_bullet_size
            // along the local x axis.
            FixtureFactory.AttachRectangle(current_bullet_size, 1.6f, 1, new Vector2(current_bullet_size / 2, 0), body);

            body.IsStatic = false;
            body.OnCollision += new OnCollisionEventHandler(this.CollisionEvent);
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;

            this.direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            // The body rotation is set 90 degrees below the firing direction; the beam drawn in
            // Update follows this rotation, not direction.
            body.Rotation = direction_radians - MathHelper.ToRadians(90);
            SetBodyPosition();

            immune_to_forces = true;
            // Gives the per-update rotation step in radians; e.g. a component value of 90 turns
            // the beam 0.1 radians on each update.
            rot_speed = GetComponent(spell_source, 2) / 900f;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable other = (Updatable)b.Body.UserData;
                other.OnHit(this);
            }

            // Returning false makes the physics engine ignore the contact, so the bullet passes
            // through victims and keeps sweeping.
            return false;
        }

        public override void Update(RunersTime time)
        {
            // If the owner, its body or this body is missing, the beam and the owner-following
            // step are skipped, but base.Update still runs.
            if (this.spell_source.owner != null && this.spell_source.owner.body != null && this.body != null)
            {
                // A new lightning drawer is created and added to the screen's objects on every
                // update.
                LightningDrawer lightning = new LightningDrawer(screen_source, true, false);
                lightning.AddBeamCentered(spell_source.owner.body.Position, spell_source.owner.body.Position +
                    uber_Misc.GetDirectionVectorFromRadians(body.Rotation) * this.current_bullet_size, 10,
                    0, 30, Color.White, 180, 20);

                this.screen_source.objects.Add(lightning);

                // The step is added once per update and is not scaled by elapsed time.
                this.body.Rotation += rot_speed;

                if (this.spell_source.owner.body != null) { this.body.Position = this.spell_source.owner.body.Position; }
            }

            base.Update(time);
        }
    }
}
