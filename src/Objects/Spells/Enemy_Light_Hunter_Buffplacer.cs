/*
 * A buff placer that applies an Enemy_Light_Hunter_Buff sourced from itself on contact, fires with
 * shooter category Cat4, starts at the given position and skips room-bounds handling.
 */
using Microsoft.Xna.Framework;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Enemy_Light_Hunter_Buffplacer : BuffPlacer
    {
        public Enemy_Light_Hunter_Buffplacer(ScreenSystem.PhysicsGameScreen source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(81, null, source, unique_id_override, cast_data)
        {
            shooter_category = FarseerPhysics.Dynamics.Category.Cat4;
            applies_on_contact.Add(new Buffs.Enemy_Light_Hunter_Buff(this));
            body.Position = position;
            handles_room_bounds = false;
        }
    }
}
