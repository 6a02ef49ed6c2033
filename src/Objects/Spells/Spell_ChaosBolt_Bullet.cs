/*
 * Fires a purple-lit bolt for spell data 29. Its launch angle is first jittered by a random spread
 * and then passed through the owner's accuracy.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_ChaosBolt_Bullet : Bullet
    {
        public Spell_ChaosBolt_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(29, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // The random spread is applied before accuracy, so both deviations stack.
            direction_radians = ApplyRandomRotation(direction_radians);

            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            direction = spell_source.owner.ApplyAccuracy(direction, spell_source.owner.GetCurrentAccuracy());

            LoadLight(screen_source, screen_source.mLightTexture, /*size*/13f, /*color*/Color.Purple, /*tethered_to_body_indent_forward*/5f, /*opacity*/1f, /*shadowtype*/ShadowType.Illuminated, /*disable_lights_during_rooftop*/true);

            apply_force_when_finalized = true;
        }

        /// <summary>
        /// Reads component 0 as a spread in degrees and converts it to radians. It then adds
        /// RandomFloat(2·max) minus max to the angle. For example, a component of 10 gives about
        /// 0.1745 rad, so the draw is RandomFloat(0.349) and 0.1745 is subtracted.
        /// </summary>
        public float ApplyRandomRotation(float original_float_rads)
        {
            float max_rot = GetComponent(spell_source, 0);
            max_rot = MathHelper.ToRadians(max_rot);
            return (original_float_rads + Globals.RandomFloat(max_rot * 2) - max_rot);
        }
    }
}
