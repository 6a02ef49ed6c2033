using System;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    /// <summary>This invisble bullet represents the second paladin's attack,
    /// the Lightwave.</summary>
    class Spell_FallenPaladins_Lightwave_Bullet : Bullet
    {

        /// <summary>
        /// The path is built from 100 points. Points 0 to 9 trace a half cosine from x=0 to about
        /// 2. Points 10 and up swing sinusoidally between -2 and 2 in x while y drops by 2/7 per
        /// step.
        /// </summary>
        public Spell_FallenPaladins_Lightwave_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) 
            : base(276, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The force is applied when FinalizeSetup runs, after the caller has finished
            // configuring the bullet.
            apply_force_when_finalized = true;

            //Circle math! All in the name of pretty curves.
            //sin(t) = y/r amd cos(t) = x/r
            //t is angle in radians, y is y, r is radius
            for (int t = 0; t < 10; t++)
                AddPathPoint(((float)Math.Cos(t / 10.0 * Math.PI) * -1) + 1, (t/7.0f) * -2, 1);
            for (int t = 10; t < 100; t++)
                AddPathPoint(((float)Math.Sin(t / 10.0 * Math.PI - Math.PI / 2) * 2), (t / 7.0f) * -2, 1);
            
        }

    }
}
