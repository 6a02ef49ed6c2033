/*
 * Mind spike projectile. The constructor builds a Cat11 body, places and aims it, plays the
 * spell's fire sound, attaches a powder-blue light and leaves the launch force for FinalizeSetup.
 * Its lifetime is the spell's bullet duration scaled by component 0. Collisions use the standard
 * sound-on-hit handling, and each update turns the trail emitter to the body's heading.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using Krypton.Lights;
using Runers.Objects;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;

namespace Runers.Objects.Spells
{
    class Spell_MindSpike_Bullet : Bullet
    {
        public Spell_MindSpike_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base((int)Utilities.Enums.MasterBulletList.MindSpikeBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();

            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            LoadLight(screen_source, screen_source.mLightTexture, 8, Color.PowderBlue, 5, 1f, ShadowType.Illuminated, true);

            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDuration()
        {
            // For example, component 0 of 0.5 and a spell duration of 2 give a lifetime of 1.
            return GetComponent(spell_source, 0) * spell_source.GetCurrentBulletDuration();
        }


        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return CollisionEventSoundOnHit(a, b, c);
        }

        public override void Update(RunersTime time)
        {
            // Set before base.Update, so particles released this frame follow the current heading.
            // The emitter comes from the screen, so every bullet using this trail writes to the
            // same value.
            screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseRotation.Value = body.Rotation;

            base.Update(time);
        }
    }
}
