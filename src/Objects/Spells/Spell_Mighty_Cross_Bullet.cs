/*
 * Bullet of type 51 with a Cat3 body, standard start position and aimed rotation, pushed when
 * finalized; its speed is component 1 times the cast's bullet speed, so 1.5 and 10 give 15.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    //bullet
    class Spell_Mighty_Cross_Bullet : Bullet
    {
        public Spell_Mighty_Cross_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(51, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
        }


        #region bullet performance changes
        public override float GetCurrentBulletSpeed() { return GetComponent(spell_source, 1) * spell_cast_data.bullet_speed; }
        #endregion bullet performance changes
    }
}
