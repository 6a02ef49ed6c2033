/*
 * A trident bullet that follows a preset path of 150 points. The center variant wobbles narrowly,
 * and the side variants curve up to about 4 units to one side, widened by a random spread.
 * Non-fire bullets drop the normal trail and emit a second particle every update. Damage and speed
 * come from components 0 and 1.
 */
using System;
using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ElementalTrident_Bullet : Bullet
    {
        /*
         * 0 = native_power
         * 1 = native_speed
         * 2 = spread
         */

        public bool left = true;	//Decides whether the bullets travels left or right
        public bool fire = true;	//Decides particle effects
        public bool center = true;	//Decides whether to use the narrow center path or the wide spread path.
        public Spell_ElementalTrident_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ElementalTridentBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetDirectionRotationStandard(direction_radians);
            float speed = GetComponent(spell_source, 1);
            SetBodyPosition();
        }

        public override void FinalizeSetup()
        {
            // This must be set before base.FinalizeSetup so that the trail is never started.
            if (!fire)
            {
                use_particle_trail = false;
            }
            if (center)
            {
                // For the center variant, polarity only mirrors the wobble: fire bullets to one
                // side, others to the other.
                int polarity = -1;
                if (fire) { polarity = 1; }
                for (int i = 0; i < 150; i++)
                {
                    // The sideways offset is cos(iπ/10) × 0.1 − 0.1, which runs between 0 and −0.2
                    // with a period of 20 points. The forward offset is −2i/7, which is about
                    // −42.6 at the last point.
                    AddPathPoint(((float)System.Math.Cos(i/10f * System.Math.PI) * 0.1f - 0.1f) * polarity,-i/7f*2, 1);
                }
            }
            else
            {
                // A random value up to ± component 2, then divided by 5. For example, a component
                // of 5 gives a spread in [−1, 1], which makes the widening factor 1 to 2.
                float spread = Globals.RandomFloatBetween(-GetComponent(spell_source, 2), GetComponent(spell_source, 2)) / 5;
                int polarity = -1;
                int firePolarity = -1;
                if (left) { polarity = 1; }
                if (fire) { firePolarity = 1; }
                for (int i = 0; i < 150; i++)
                {
                    // At i = 0 the offset is 0. As i grows, 2^(2 − i/15) shrinks towards 0, so the
                    // offset drifts towards −(4 + 0.2 × firePolarity) plus a wobble of ±0.2. This
                    // is mirrored by left and scaled by |spread| + 1.
                    AddPathPoint(((float)System.Math.Cos(i / 10f * System.Math.PI) * 0.2f*firePolarity - (firePolarity*0.2f + (4 - (float)System.Math.Pow(2, 2 - i / 15f)))) * polarity * (System.Math.Abs(spread) + 1), -i / 7f * 2, 1);
                }

            }
            base.FinalizeSetup();
        }

        public override float GetCurrentBulletDamage()
        {

            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        public override float GetCurrentBulletSpeed()
        {

            // Component 1 × the cast's bullet speed.
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_speed;
        }

        public override void Update(Utilities.RunersTime time)
        {
            if (!fire)
            {
                // This emits every update in place of the disabled normal trail.
                screen_source.TriggerPEMParticle(spell_source.particle_trail2, this.MyPositionInPixels);
            }
            base.Update(time);
        }
    }
}
