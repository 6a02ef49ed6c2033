/*
 * Defines a bullet in collision category 11 that flies along a direction and deals component 0
 * times the cast's damage modifier. Each update, before the base update, it turns the first two
 * emitters of its spell's trail effect to face its body rotation.
 */
using System.Collections.Generic;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_Shred_Bullet : Bullet
    {
        public Spell_Shred_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(57, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage() { return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier; }
        /// <summary>
        /// The rotation is written to the emitters found by the spell's trail key, not to anything
        /// held by this bullet. The effect must have at least two emitters.
        /// </summary>
        public override void Update(RunersTime time)
        {
            ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseRotation.Value = this.body.Rotation;
            ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[1].ReleaseRotation.Value = this.body.Rotation;
            base.Update(time);
        }
    }
}
