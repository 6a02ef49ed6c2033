using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Bullet that keeps pushing forward along its direction with a small constant force.
    /// </summary>
    class Spell_EarthBoss2_Wall_Spell_Bullet : Bullet
    {
        //Your Float goes Here.
        float force = 2f;

        //But if you need custom data defined beforehand(like a float
        // or something I mean) it would go HERE. But, like, you really shouldn't
        // need that. Let's hope.
        public Spell_EarthBoss2_Wall_Spell_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(319, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 9f, Color.Goldenrod, 5f, 3f, Krypton.Lights.ShadowType.Illuminated,
               true, true);
            apply_force_when_finalized = true;
            // The speed comes from the constant per-update force below rather than the standard
            // move speed.
            custom_movespeed = true;
        }

        //At update, apply a force
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Skips the push once the bullet is flagged for removal, because its body may already
            // be cleaned.
            if (!remove_me)
            {
                ApplyForce(direction, force);
            }
        }
    }
}
