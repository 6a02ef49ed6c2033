/*
 * Bullet built with id 186 passed to the base Bullet, whose constructor only sets its direction
 * and rotation from the given angle.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Adapt_Bullet : Bullet
    {
        public Spell_Adapt_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(186, unique_id_override, source,cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
        }
    }
}
