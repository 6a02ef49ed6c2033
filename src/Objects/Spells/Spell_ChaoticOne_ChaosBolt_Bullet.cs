/*
 * Bullet 288 fired in a randomly spread direction. The constructor creates a Cat3 body at the
 * standard position and adds up to 45 degrees of random rotation to each side. It converts the
 * angle to a vector, applies the owner's accuracy to it, plays the fire sound and flags force to
 * be applied on finalize.
 */
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_ChaosBolt_Bullet : Bullet
    {
        public Spell_ChaoticOne_ChaosBolt_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(288, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            direction_radians = ApplyRandomRotation(direction_radians); //Apply before settingvecor
            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            direction = spell_source.owner.ApplyAccuracy(direction, spell_source.owner.GetCurrentAccuracy());
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
        public float ApplyRandomRotation(float original_float_rads)
        {
            // 45 degrees becomes about 0.785 radians. If RandomFloat returns a value between 0 and
            // its argument, the result lies between original - 0.785 and original + 0.785.
            float N = 45;
            N = MathHelper.ToRadians(N);
            return original_float_rads + (Globals.RandomFloat(N * 2)) - N;
        }
    }
}
