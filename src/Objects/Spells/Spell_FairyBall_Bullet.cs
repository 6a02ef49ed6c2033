/*
 * Projectile that grows its collision circle and drawn scale a little on every update. When it
 * expires it bursts into ten small bullets spread evenly around its position, plays a second sound
 * and applies its own fairy ball buff through the on-hit buff path. Its damage is component 0 of
 * the spell scaled by the cast's damage modifier.
 */
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework;
using Krypton.Lights;
using Krypton;

using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_FairyBall_Bullet : Bullet
    {
        float current_size;
        
        public Spell_FairyBall_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(201, unique_id_override, source, cast_data)
        {

            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            // Growth starts from the size the base computed for this cast.
            current_size = current_bullet_size;
            
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }
        public override void Die(bool expired)
        {
            // Returning for an already removed bullet stops a second Die call from spawning
            // another burst.
            if (remove_me)
                return;

            if (expired)
            {
                for (int i = 0; i < 10; i++)
                {
                    // i * 360 / 10 is integer math giving 0, 36, 72 ... 324 degrees, converted to
                    // radians as each small bullet's direction.
                    Spell_FairyBall_SmallBullet f = new Spell_FairyBall_SmallBullet(spell_source, body.Position, MathHelper.ToRadians(i * 360 / 10), -1, spell_cast_data);
                    f.FinalizeSetup();
                    spell_source.bullets.Add(f);
                }

                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_pitch, spell_source.s_fire2_cooldown);

                // This buff is added only on expiry, so a bullet that dies any other way skips
                // this step.
                applies_on_hit.Add(new Buffs.Spell_FairyBall_Buff(this));
                uber_Misc.ApplyBuffs(spell_source.owner, this, Utilities.Enums.BuffSourceList.AppliesOnHit);
            }

            base.Die(expired);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                // The radius grows by 0.01 per update, tied to the update count rather than
                // elapsed time; the drawn scale tracks its ratio to the base size, e.g. size 0.6
                // over a base of 0.3 draws at 2x.
                current_size += .01f;
                visual_scale = current_size / bullet_data.base_bullet_size;

                (body.FixtureList[0].Shape as CircleShape).Radius = current_size;
                body.Position = body.Position;
            }
        }
    }
}
