/*
 * Fires a bullet that attaches the IceStorm buff to whatever it hits and spreads randomly around
 * the aimed direction.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_IceStorm_Bullet : Bullet
    {
        public Spell_AirBoss2_IceStorm_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(350, unique_id_override, spell_source, cast_data)
        {
            applies_on_hit.Add(new Spell_AirBoss2_IceStorm_Buff(this));
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            // The aim is jittered by up to 0.4 radians either way, so an aim of 1.0 leaves at some
            // angle in 0.6 to 1.4; the direction vector is set directly from that angle.
            direction_radians += Globals.RandomFloatBetween(-0.4f, 0.4f);
            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 7, Color.CornflowerBlue, 2, 4,
                Krypton.Lights.ShadowType.Occluded, true, true);
            // LoadLight can leave light null, so the expire period is set only when a light
            // exists.
            if (light != null)
            {
                light.expire_period = 0.1f;
            }
            apply_force_when_finalized = true;
        }
    }
}
