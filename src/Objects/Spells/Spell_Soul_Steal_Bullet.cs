/*
 * Projectile carrying a soul steal debuff that dies on the first victim or wall it touches. When
 * the hit on a victim succeeds, the spell's caster buffs are applied to the spell's owner. While
 * flying it emits its trail particle at a point 0.2 from its center that rotates 30 degrees per
 * update.
 */
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework;
using Krypton.Lights;
using Krypton;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Collision;
using UberLibrary;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Soul_Steal_Bullet : Bullet
    {
        public Spell_Soul_Steal_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(74, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_Soul_Steal_Bullet_Debuff(this));

            CreateStandardBody(Category.Cat3); SetBodyPosition(); SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
            // Overrides the field default of 10 degrees per update.
            particle_degrees_rate = 30;
        }
        
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (body == null)
                return false;

            if (StandardBulletCollisionVictimCheck(b))
            {
                bool result = ((Updatable)b.Body.UserData).OnHit(this);
                // Caster buffs follow only a hit that OnHit reports as true.
                if (result)
                    UberLibrary.uber_Misc.ApplyBuffs(spell_source.owner, spell_source, Utilities.Enums.BuffSourceList.AppliesToCaster);

                Die();
                return true;
            }

            // A wall also ends the bullet.
            if (StandardBulletCollisionWallCheck(b, false)) { Die(); return true; }

            return false;
        }

        int particle_angle_degrees;
        int particle_degrees_rate = 10;
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                particle_angle_degrees += particle_degrees_rate;
                // Wraps only above 360, so the angle stays within 1 to 360; e.g. 360 plus 30 is
                // 390, which wraps to 30.
                if (particle_angle_degrees > 360)
                    particle_angle_degrees -= 360;

                screen_source.TriggerPEMParticle(spell_source.particle_trail, ConvertUnits.ToDisplayUnits(uber_Misc.RotateAboutOrigin(body.Position + new Vector2(.2f, 0), body.Position, particle_angle_degrees)), visual_scale);               
            }
        }
    }
}
