/*
 * Creates a nerve damage bullet that applies a nerve damage buff on hit and lives for a scaled
 * duration. The constructor attaches the buff before it builds the body. Update turns the trail
 * emitters to match the body's rotation and then runs the base update.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using System.Windows.Forms;
using Runers;

namespace Runers.Objects.Spells {
    internal class Spell_Nerve_Damage_Bullet : Bullet {
        public Spell_Nerve_Damage_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base((int)Utilities.Enums.MasterBulletList.NerveDamageBullet, unique_id_override, spell_source, cast_data)
        {
            Buffs.Spell_Nerve_Damage_Bullet_Buff b = new Spell_Nerve_Damage_Bullet_Buff(this);
            // The buff is in the on-hit list from construction onward, so every hit applies it.
            applies_on_hit.Add(b);
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The force is applied at finalize time, not here.
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDuration()
        {
            // The duration is component 1 times the spell's base bullet duration. For example, 0.5
            // × 4 = 2.
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }

        public override void Update(RunersTime time)
        {
            (screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseRotation.Value = body.Rotation;
            (screen_source.GetPEMEmitter(spell_source.particle_trail))[1].ReleaseRotation.Value = body.Rotation;
            // The emitter rotation is set before the base update, which reads body.Rotation, so
            // the body must still exist at this point.
            base.Update(time);
        }
    }
}
