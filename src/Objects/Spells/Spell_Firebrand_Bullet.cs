/*
 * Straight-flying bullet in Cat3 that plays the spell's fire sound at spawn and carries a
 * Spell_Firebrand_Buff to apply on hit. Its damage is component 0 of the source spell times the
 * cast's damage modifier. Each Update turns the first two emitters of the spell's trail particle
 * to the body's rotation, then runs the base update.
 */
using System.Collections.Generic;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Firebrand_Bullet : Bullet
    {
        public Spell_Firebrand_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(33, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, this.spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            // Each bullet gets its own buff instance with itself as the source.
            applies_on_hit.Add(new Spell_Firebrand_Buff(this));
        }

        public override float GetCurrentBulletDamage()
        {
            // Example: component 0 of 10 with a modifier of 1.5 gives 15 damage.
            return GetComponent(spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        /// <summary>
        /// The trail effect's emitter list is indexed at 0 and 1, so it must hold at least two
        /// emitters.
        /// </summary>
        public override void Update(RunersTime time)
        {
            ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseRotation.Value = this.body.Rotation;
            ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[1].ReleaseRotation.Value = this.body.Rotation;

            base.Update(time);
        }
    }
}
