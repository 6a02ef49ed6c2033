/*
 * A bullet built from bullet data entry 86 through the base Bullet constructor. Its only custom
 * behavior is the damage value, which is computed at cast time from the spell and the cast data.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Joints;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Blowout_Bullet : Bullet
    {
        public Spell_Blowout_Bullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(86, unique_id_override, source, cast_data)
        {

        }

        public override float GetCurrentBulletDamage() //at the cast.
        {
            // Damage is component 2 of the spell times the cast's base damage modifier. For
            // example, component 10 with modifier 1.5 gives 15.
            return GetComponent(spell_source, 2) * spell_cast_data.base_damage_modifier; ;
        }
    }
}
