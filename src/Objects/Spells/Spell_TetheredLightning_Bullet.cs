using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Krypton.Lights;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Fires a bullet for spell data 92 whose body is created in category 11. Its speed, damage and
    /// lifetime are each a spell component times a base value. Any victim or wall contact ends it
    /// through Die, which uses the spell's secondary explosion effects.
    /// </summary>
    class Spell_TetheredLightning_Bullet : Bullet
    {
        public Spell_TetheredLightning_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(92, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletSpeed()
        {
            // Speed is component 2 times the cast's bullet speed.
            return (GetComponent(spell_source, 2) * spell_cast_data.bullet_speed);
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage is component 1 times the cast's base damage modifier.
            return (GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier);
        }

        public override float GetCurrentBulletDuration()
        {
            // Lifetime is component 3 times the spell's own bullet duration, so a component of 0.5
            // halves it.
            return (GetComponent(spell_source, 3) * spell_source.GetCurrentBulletDuration());
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b) || StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }

            return false;
        }

        public override void Die(bool expired)
        {
            // A bullet already marked for removal returns at once, so its effects and CleanBody
            // never repeat.
            if (remove_me)
            {
                return;
            }

            if (!expired)
            {
                // Uses particle_explosion2 and s_explode2 rather than the primary explosion
                // effects, and plays them only when the bullet did not expire.
                screen_source.TriggerPEMParticle(spell_source.particle_explosion2, MyPositionInPixels, visual_scale);
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode2, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
            }
            remove_me = true;
            CleanBody();
        }
    }
}
