/*
 * Fires a plain bullet: a standard Cat3 body placed by SetBodyPosition, turned toward
 * direction_radians and lit light blue, with force applied once it is finalized.
 */
using Microsoft.Xna.Framework;
using Runers.Framework;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_EarthBoss2_FairyExplosion_Bullet : Bullet
    {
        public Spell_EarthBoss2_FairyExplosion_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(323, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.LightBlue, 3, 1, Krypton.Lights.ShadowType.Occluded,
                true, true);

            apply_force_when_finalized = true;
        }
    }
}
