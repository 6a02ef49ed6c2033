/*
 * Bullet that flies one of three trident paths. The public flags are read in FinalizeSetup, so
 * they must be set after construction and before it. Each path has 150 points with y = −2i/7,
 * about −42.6 at the last point. The fire flag mirrors the wobble and switches the trail from the
 * standard particle to particle_trail2, emitted each update.
 */
using System;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_ElementalTrident_Bullet : Bullet
    {
        /// <summary>
        /// All three flags default to true, which gives a centered fire prong.
        /// </summary>
        public bool left = true;
        public bool fire = true;
        public bool center = true;

        public Spell_ChaoticOne_ElementalTrident_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(289, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetDirectionRotationStandard(direction_radians);
            SetBodyPosition();
        }

        public override void FinalizeSetup()
        {
            if (fire == false)
            {
                // Non-fire prongs turn off the built-in trail; Update draws particle_trail2 in its
                // place.
                use_particle_trail = false;
            }

            if (center == true)
            {
                int fire_is;

                if (fire == true)
                {
                    fire_is = 1;
                }
                else
                {
                    fire_is = -1;
                }

                for (int i = 0; i < 150; i++)
                {
                    // x = (cos(iπ/10)·0.1 − 0.1)·fire_is, so a fire prong swings between 0 (i=0)
                    // and −0.2 (i=10), and a non-fire prong swings to +0.2.
                    AddPathPoint(((float)Math.Cos((i / (float)10) * Math.PI) * 0.1f - 0.1f) * fire_is, -i / 7f * 2, 1);
                }
            }
            else
            {
                // variation lies in [−2.2, 2.2], so the width factor |variation|+1 lies in [1,
                // 3.2].
                float variation = Globals.RandomFloatBetween(-11f, 11f)/5;

                int left_is;
                int fire_is;

                if (left == true)
                {
                    left_is = 1;
                }
                else
                {
                    left_is = -1;
                }

                if (fire == true)
                {
                    fire_is = 1;
                }
                else
                {
                    fire_is = -1;
                }

                for (int i = 0; i < 150; i++)
                {
                    // At i=0 the terms cancel to x=0. As i grows, 2^(2−i/15) falls toward 0 and
                    // the 4 − … term nears 4, so the prong spreads sideways. Example with fire,
                    // left and a factor of 1, at i=149: (0.2·cos(14.9π) − 0.2 − 3.996) ≈ −4.39.
                    // left=false flips the sign.
                    AddPathPoint(((float)Math.Cos((i / (float)10) * Math.PI) * 0.2f * fire_is - (fire_is * 0.2f + (4 - (float)Math.Pow(2, (double)(2.0f - i / (15.0f)))))) * left_is * (Math.Abs(variation) + 1), -i / 7.0f * 2, 1);
                }
            }

            base.FinalizeSetup();
        }

        public override void Update(RunersTime time)
        {
            if (fire == false)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
            }

            base.Update(time);
        }
    }
}
