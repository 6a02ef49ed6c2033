/*
 * Fires a straight bullet from a given point rather than from the caster. Its body is turned to
 * face the direction derived from the supplied angle, the fire sound plays at launch, and force is
 * applied once setup is finalized.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;


namespace Runers.Objects
{
    class Living_Statues_Spell_Bullet : Bullet
    {
        public Living_Statues_Spell_Bullet(Spell source, float direction_radians, Vector2 shotPosition, int unique_id_override, SpellCastData cast_data)
            : base(341, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            body.Position = shotPosition;
            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            if (body != null) body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
    }
}
