/*
 * Defines a bullet that rides on its caster's body and deals damage that grows with how fast the
 * caster is moving. Each Update moves the bullet body onto the owner's position and recomputes
 * damage; damage is 0 whenever the owner or its body is missing.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using Runers.ScreenSystem;
using Runers.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Bungee_Bullet_Headbutt : Bullet
    {
        public Spell_Bungee_Bullet_Headbutt(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) 
            : base (308, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            use_particle_trail = false;
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage multiplies the owner's speed by 0.23, the spell's BULLET_DAMAGE component,
            // the cast's base_damage_modifier and the bullet's base_damage. For example, speed 10
            // gives a factor of 2.3 times the other three values.
            if(spell_source.owner != null && spell_source.owner.body != null)
                return spell_source.owner.body.LinearVelocity.Length() * .23f * GetComponent(spell_source, (int)Spell_Bungee.Spell_Bungee_AIFormulae.BULLET_DAMAGE) * spell_cast_data.base_damage_modifier * bullet_data.base_damage;

            return 0;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            damage = GetCurrentBulletDamage();

            if(body != null && spell_source.owner != null && spell_source.owner.body != null)
                body.Position = spell_source.owner.body.Position;
        }
    }
}
