/*
 * Plain gust bullet: it has a Cat3 body at its spell's position, faces the given direction and
 * carries a white light. Its force is applied when setup is finalized, and everything else comes
 * from Bullet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Utilities;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Gust_Bullet : Bullet
    {
        public Spell_Gust_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(309, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 10f, Color.WhiteSmoke, 1f, 1f, ShadowType.Illuminated, true, true);
            apply_force_when_finalized = true;
        }
    }
}
