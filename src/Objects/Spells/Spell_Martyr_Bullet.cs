/*
 * A plain projectile for spell entry 0. It uses the standard Cat3 body, takes its position from
 * the source, and is aimed along the given direction.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Martyr_Bullet : Bullet
    {
        public Spell_Martyr_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(0, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            // Force is applied at finalize time, so launching waits until the caller calls
            // FinalizeSetup.
            apply_force_when_finalized = true;
        }
    }
}
