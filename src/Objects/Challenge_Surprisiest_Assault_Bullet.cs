/*
 * Builds a projectile for the Surprisiest Assault challenge. The constructor gives it a standard
 * Cat3 body at the shot position and aims it along the given angle. It plays the spell's fire
 * sound at that spot and flags the bullet so its launch force is applied once it is finalized.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects
{
    class Challenge_Surprisiest_Assault_Bullet : Bullet
    {
        public Challenge_Surprisiest_Assault_Bullet(Spell source, float direction_radians, Vector2 shotPosition, int unique_id_override, SpellCastData cast_data) :
            base(375, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            this.body.Position = shotPosition;
            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            if (body != null)
            {
                // The body is turned to face along the direction vector, measured from the origin,
                // so its rotation matches the way it travels.
                body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
            }
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
    }
}
