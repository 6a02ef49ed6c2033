/*
 * Defines the bullet fired by the surprise assault spell. It uses the matching master bullet list
 * entry. Its constructor builds a body in collision category Cat3, places the body at the shot
 * position, and faces it along the firing angle. It then plays the spell's fire sound and marks
 * the bullet so its force is applied when it is finalized.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using UberLibrary;
using Runers.ScreenSystem;
using xShot = System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2>;

namespace Runers.Objects
{
    internal class Surprise_Assault_Bullet : Bullet
    {
        /// <summary>
        /// Body setup has to come first, because position, rotation and the sound position all read
        /// from body. The force is not applied here: the apply_force_when_finalized flag leaves
        /// that until finalization.
        /// </summary>
        public Surprise_Assault_Bullet(
            Spell source,
            float direction_radians,
            Vector2 shotPosition,
            int unique_id_override,
            SpellCastData cast_data
            )
            : base((int)Utilities.Enums.MasterBulletList.SurpriseAssaultBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            body.Position = shotPosition;

            // Turns the firing angle into a direction vector, then takes the body's rotation from
            // the angle between the origin and that vector.
            direction = UberLibrary.uber_Misc.GetDirectionVectorFromRadians(direction_radians);

            if (body != null)
            {
                body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
            }
            
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }
    }
}
