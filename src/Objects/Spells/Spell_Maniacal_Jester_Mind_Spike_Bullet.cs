/*
 * A mind-spike projectile in collision category Cat11. It is positioned, rotated toward
 * direction_radians and made to play its fire sound at construction, and its force is applied once
 * it is finalized. Collisions go through the standard sound-on-hit handler. Each Update aligns the
 * spell's trail emitter with the bullet's rotation before the base update runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Buffs;
using Forms = System.Windows.Forms;

namespace Runers.Objects.Spells
{
    class Spell_Maniacal_Jester_Mind_Spike_Bullet : Bullet
    {
        public Spell_Maniacal_Jester_Mind_Spike_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ManiacalJesterMindSpikeBullet, unique_id_override, source, cast_data)
        {
            // The body is created before SetBodyPosition and the rotation call, both of which work
            // on it.
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // Movement starts on FinalizeSetup rather than here.
            apply_force_when_finalized = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return CollisionEventSoundOnHit(a, b, c);
        }

        public override void Update(RunersTime time)
        {
            // Emitter 0 of the spell's trail particle takes this bullet's rotation before
            // base.Update, so the trail releases along the direction of flight.
            screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseRotation.Value = body.Rotation;
            base.Update(time);
        }
    }
}
