/*
 * Implements a bullet that starts at the caster's body position with a random angle and then moves
 * around it. Each `Update` runs the base bullet update and then `HandleDevilPosition`, passing the
 * stored angle by reference with a radius of 2. Speed and damage are spell components scaled by
 * the cast data.
 */
using System;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_FlameDevil_Bullet : Bullet
    {
        /// <summary>
        /// Carried between frames; `HandleDevilPosition` updates it through `ref`.
        /// </summary>
        float current_angle = 0;
        float current_radius = 2;

        public Spell_FlameDevil_Bullet(Spell source, float direction_radians, int unique_id_override,
            SpellCastData cast_data)
            : base(16, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Position = source.owner.body.Position;

            // A random start angle between 0 and 2π.
            current_angle = Globals.RandomFloat((float)Math.PI*2);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override float GetCurrentBulletSpeed()
        {
            // Speed is spell component 1 times the cast data's speed multiplier.
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_speed;
        }
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Runs after the base update each frame.
            HandleDevilPosition(ref current_angle, current_radius);
        }
    }
}
