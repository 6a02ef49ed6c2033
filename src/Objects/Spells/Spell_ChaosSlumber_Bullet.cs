using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// One bullet of the waves Chaos Slumber fires when its caster wakes. The spell sets the
    /// direction and rotation itself before FinalizeSetup launches it.
    /// </summary>
    class Spell_ChaosSlumber_Bullet : Bullet
    {
        public Spell_ChaosSlumber_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ChaosSlumberBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
        }
    }
}
