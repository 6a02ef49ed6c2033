/*
 * A plain bullet of type 281 on collision category 3, placed and aimed by the standard helpers and
 * flagged to apply force when finalized.
 */
namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_WraithSlumber_Bullet: Bullet
    {
        public Spell_Shadow_Wraith_WraithSlumber_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(281, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            apply_force_when_finalized = true;
        }
    }
}
