/*
 * A bullet (data id 161) that carries an on-hit buff, gets a standard body in Cat3 and is aimed
 * along the given angle. It plays the fire sound on creation. Its damage comes from the spell's
 * first component. Each update, it turns the first two emitters of the spell's trail effect to
 * match its body rotation.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.Utilities;
using Runers.Objects.Buffs;
using ProjectMercury;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Will_of_the_Silent_Bullet : Bullet
    {
        public Spell_Will_of_the_Silent_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(161, unique_id_override, source, cast_data) {

            applies_on_hit.Add(new Spell_Will_of_the_Silent_Bullet_Buff(this));
            CreateStandardBody(Category.Cat3);

            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
        /// <summary>
        /// For example, a component 0 value of 10 with base_damage_modifier 1.5 gives 15 damage.
        /// </summary>
        public override Single GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        public override void Update(RunersTime time)
        {
            // The rotation is set before base.Update so this frame's particles use it. This needs
            // a body and a trail effect with at least two emitters.
            screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseRotation.Value = body.Rotation;
            screen_source.GetPEMEmitter(spell_source.particle_trail)[1].ReleaseRotation.Value = body.Rotation;
            base.Update(time);
        }
    }
}
