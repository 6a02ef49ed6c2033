/*
 * A bullet that applies the Electrified Earth Ball buff on hit and follows a snaking path. The
 * path is 100 points: the first 10 ease sideways out from 0, and the rest swing side to side with
 * a steady step along the other axis. A coin flip picks which side it swings to first.
 */
using System;
using Runers.Utilities;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_ElectrifiedEarthBall_Bullet : Bullet
    {
        public Spell_Guardian_ElectrifiedEarthBall_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(260, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_Guardian_ElectrifiedEarthBall_Buff(this));
            CreateStandardBody(Category.Cat3);
            //Begin calculations
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            // Half the swing width, with a random side: ±0.5.
            float sign = Globals.RandomInt(2) == 0 ? .5f : -.5f;

            for (int i = 0; i < 10; i++)
            {
                // First argument: (1 − cos(iπ/10)) × sign. It eases from 0 at i=0 to about 0.98 at
                // i=9 when sign is 0.5. The second argument steps by −2/7 each point.
                AddPathPoint(((float)Math.Cos((i / 10.0f) * Math.PI) * -1 + 1) * sign, -(i / 7.0f) * 2, 1);
            }

            for (int i = 10; i < 100; i++)
            {
                // −cos(iπ/10) × 2 × sign: at i=10 this is exactly 1 for sign 0.5, matching the
                // ease-in's end. It then swings between ±1 every 10 points, a full wave every 20.
                AddPathPoint((float)Math.Sin((i / 10.0f) * Math.PI - Math.PI / 2.0) * 2 * sign, -(i / 7.0f) * 2, 1);
            }
        }
    }
}
