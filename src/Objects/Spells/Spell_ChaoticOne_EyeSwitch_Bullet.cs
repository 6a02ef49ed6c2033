/*
 * A bullet type that only passes its arguments and a fixed id to the Bullet constructor.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_EyeSwitch_Bullet: Bullet
    {
        public Spell_ChaoticOne_EyeSwitch_Bullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(295, unique_id_override, source, cast_data)
        {
        }
    }
}
