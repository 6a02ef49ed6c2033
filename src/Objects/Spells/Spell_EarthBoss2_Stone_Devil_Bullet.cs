/*
 * Defines a bullet that drifts outward from its caster along one fixed random angle, following the
 * owner as it moves. The radius starts at 0 and grows each Update until about 4. Each Update
 * places the bullet at that angle and radius around the owner's current position. On hitting a
 * valid victim, it calls OnHit, pushes the victim away from the owner and dies. It also dies once
 * it is marked for removal or the owner or a body is gone.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using Runers.ScreenSystem;
using Runers.Framework;

namespace Runers.Objects.Spells
{
    class Spell_EarthBoss2_Stone_Devil_Bullet : Bullet
    {
        float current_angle;
        float current_radius;
        public Spell_EarthBoss2_Stone_Devil_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(320, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source,
                            screen_source.mLightTexture,
                            15,
                            Color.White, 1.0f, 1.3f, Krypton.Lights.ShadowType.Illuminated, true, true);
            if (light != null)
                light.expire_period = .3f;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            handles_room_bounds = false;
            // The angle is drawn once, from a random float up to 2π, and never changes, so the
            // bullet moves along a single ray.
            current_angle = Globals.RandomFloat((float)(Math.PI * 2));
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (base.StandardBulletCollisionVictimCheck(b) == true)
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                // The push points from the owner towards the victim, with a strength of the
                // current knockback times 350.
                if (((Updatable)b.Body.UserData).body != null && this.spell_source.owner.body != null)
                    ((Updatable)b.Body.UserData).ApplyForce(UberLibrary.uber_Misc.GetVectorToVector(this.spell_source.owner.body.Position, ((Updatable)b.Body.UserData).body.Position), GetCurrentKnockback() * 350);
                this.Die(false);
                return true;
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (remove_me == false && body != null && spell_source.owner != null && spell_source.owner.body != null)
            {
                // Adding 0.03 per Update, it takes about 134 updates to reach 4, and the radius
                // ends near 4.02 before it stops growing.
                if (current_radius < 4.0f)
                    current_radius += .03f;
                body.Position = this.spell_source.owner.body.Position + new Vector2((float)Math.Cos(current_angle) * current_radius, (float)Math.Sin(current_angle) * current_radius);
                // Direction points from the owner outward through the bullet.
                direction = uber_Misc.GetVectorToVector(this.spell_source.owner.body.Position, this.body.Position);
            }
            else
                Die(true);
        }
    }
}
