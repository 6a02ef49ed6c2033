/*
 * Gust casting. On Shoot it pushes opposing bullets that lie inside a cone in front of the caster,
 * then reshapes and fires a cone particle to match. Radius, force and cone half-angle in degrees
 * come from components 0, 1 and 2, and are re-read on every cast. The particle's cone angle is
 * twice the half-angle, and its release count is the rounded half-angle.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

using ProjectMercury;
using ProjectMercury.Emitters;

using UberLibrary;

using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Gust : Spell
    {
        /// <summary>
        /// current_radius, current_fan and current_force are only valid after a Shoot call has
        /// filled them.
        /// </summary>
        private float current_radius;
        private float current_fan;
        private float current_force;

        public Spell_Gust(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.Gust, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/gust");
            s_fire_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/gust");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs()) { return 0; }
            current_force = GetComponent(this, 1);
            current_fan = GetComponent(this, 2);
            current_radius = GetComponent(this, 0);
            List<Bullet> list = this.screen_source.GetAllBulletsInRoom();
            foreach (Bullet b in list)
            {
                // Only bullets whose spell has a different shooter category, and which still hold
                // a body, are considered.
                if (b.spell_source.shooter_category != this.shooter_category && b.body != null)
                {
                    // The distance test is strict. With radius 5, a bullet 4.9 away is caught, but
                    // one exactly 5 away is not.
                    if (Vector2.Distance(b.body.Position, this.owner.body.Position) < current_radius)
                    {
                        // The angle gap is wrapped, so a bullet at 350 degrees with the caster
                        // facing 10 gives 20 and is caught as being 20 degrees away.
                        float f = Math.Abs(uber_Misc.GetDegreesBetweenPoints(this.owner.body.Position, b.body.Position) - MathHelper.ToDegrees(this.owner.body.Rotation));
                        f %= 360;
                        if (f > 180) { f = 360 - f; }
                        // current_fan is a half-angle. A fan of 30 catches bullets up to 30
                        // degrees either side, which makes a 60 degree cone.
                        if (f < current_fan)
                        {
                            // Each caught bullet is pushed along the line from the caster to the
                            // bullet, with the same current_force regardless of distance.
                            b.ApplyForce(uber_Misc.GetVectorToVector(this.owner.body.Position, b.body.Position), current_force);
                        }
                    }
                }
            }

            // The sound plays even if no bullet was pushed. The first emitter of the gust effect
            // must be a ConeEmitter. It is reshaped before triggering, so a fan of 30 gives a 60
            // degree cone, points along the owner's rotation and releases 30 particles.
            this.screen_source.PlaySEMSoundEffect(this.owner.body.Position, this.s_fire, s_fire_volume, s_fire_cooldown);
            ((this.screen_source.GetPEMEmitter(this.particle_trail)).First() as ConeEmitter).ConeAngle = MathHelper.ToRadians(current_fan * 2);
            ((this.screen_source.GetPEMEmitter(this.particle_trail)).First() as ConeEmitter).Direction = this.owner.body.Rotation;
            (this.screen_source.GetPEMEmitter(this.particle_trail)).First().ReleaseQuantity = uber_Misc.Round(current_fan);

            this.screen_source.TriggerPEMParticle(this.particle_trail, this.owner.MyPositionInPixels);

            return GetCurrentGlobalCooldown();
        }
    }
}
