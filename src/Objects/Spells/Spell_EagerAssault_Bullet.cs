/*
 * Defines a homing bullet that steers toward the owner's cursor on each update. It applies a force
 * of current_bullet_speed times homing_force toward the cursor, then holds its speed inside a
 * narrow band. It dies once the spell has no owner. Damage is component 0 times the cast's damage
 * modifier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_EagerAssault_Bullet : Bullet
    {
        public Spell_EagerAssault_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(167, unique_id_override, spell_source,cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            // The homing strength is read once from component 2 when the bullet is created.
            homing_force = GetComponent(spell_source, 2);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        float homing_force;
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me)
            {
                if (spell_source.owner != null)
                {
                    Vector2 target = spell_source.GetMousePositionMeters();
                    ApplyForce(uber_Misc.GetVectorToVector(body.Position, target), (current_bullet_speed * homing_force));
                    // The speed is held between a 3.6th and a 3.5th of the bullet speed. A bullet
                    // speed of 35 gives a band of about 9.72 to 10, so the homing force mostly
                    // turns the bullet rather than speeding it up.
                    EnforceMaxSpeed(current_bullet_speed / 3.5f);
                    EnforceMinSpeed(current_bullet_speed / 3.6f);
                }
                else
                    Die(true);
            }
        }
    }
}
