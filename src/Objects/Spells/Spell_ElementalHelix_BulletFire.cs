/*
 * Fires one bullet of the elemental helix that starts beside the caster and follows a fixed wavy
 * path. Its damage and spawn offset come from the spell's components, and it draws its own trail
 * from the spell's second particle effect. Update does this after the base update runs.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ElementalHelix_BulletFire : Bullet
    {
        public Spell_ElementalHelix_BulletFire(Spell source, float direction_radians, int unique_id_override,SpellCastData cast_data)
            : base(10, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetDirectionRotationStandard(direction_radians);
            float scale = GetComponent(spell_source, 1);
            // The spawn point is the owner's position plus scale along the bullet's direction,
            // rotated by 90 about the owner.
            body.Position = uber_Misc.RotateAboutOrigin(source.owner.body.Position + (scale * direction), source.owner.body.Position, 90.0f);
            for (int i = 0; i < 150; i++)
            {
                // The x term cos(i·π/10)·scale − scale swings between 0 and −2·scale every 20
                // points, while y falls 2/7 per point. E.g. at i = 10, x = −2·scale and y ≈ −2.86;
                // over 150 points y reaches about −42.6.
                this.AddPathPoint((float)Math.Cos(i / 10.0f * Math.PI) * scale - scale, -i / 7.0f * 2, 1.0f);
            }

            // The default trail is off because Update emits particle_trail2 itself.
            use_particle_trail = false;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The base update may have removed the body, so the trail is only emitted while it
            // still exists.
            if (body != null)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels, visual_scale);
            }
        }
    }
}
