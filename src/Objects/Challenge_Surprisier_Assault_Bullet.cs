/*
 * Bullet of type 312 fired from a given position at a given angle. It creates a physics body in
 * collision category 3, turns the angle into a direction vector and the body's rotation, plays the
 * source spell's fire sound, and sets its force to be applied at finalization.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects
{
    class Challenge_Surprisier_Assault_Bullet : Bullet
    {
        public Challenge_Surprisier_Assault_Bullet(Spell source,float direction_radians,Vector2 shotPosition, int unique_id_override, SpellCastData cast_data)
            : base(312, unique_id_override, source, cast_data)
        {
            
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            body.Position = shotPosition;
            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            if(body!=null)
            {
                // Rotation is the angle from the origin to the direction vector, so the body faces
                // the way it travels.
                body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
            }
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
    }
}
